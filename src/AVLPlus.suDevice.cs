/*
 * Plain holder pairing a device identifier with its version text.
 */
namespace AVL_Plus
{
    public class suDevice
    {
        public string device;
        public string version;
    }
}
