// Stand-in for the ADOX and ADODB COM libraries (Windows only).
// It holds only the members that the Access export calls, so the program
// compiles without them; creating a database always fails.
using System;

namespace ADOX
{
    public class Catalog
    {
        public object ActiveConnection { get; set; }

        public object Create(string ConnectString)
        {
            throw new NotSupportedException("El motor de base de datos de Access no está disponible en este equipo.");
        }
    }

    public class CatalogClass : Catalog
    {
    }
}

namespace ADODB
{
    public class Connection
    {
        public void Close()
        {
        }
    }
}
