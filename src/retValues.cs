/*
 * Groups an integer, a flag and a string into one value type, which is copied on assignment, with
 * defaults 0, false and null.
 */
namespace AVL_Plus
{
    public struct retValues
    {
        public int intValue;
        public bool boolValue;
        public string strValue;
    }
}
