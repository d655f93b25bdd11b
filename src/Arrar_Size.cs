/*
 * Exposes one public short constant with the value six.
 */
namespace LogWriter
{
    public class Arrar_Size
    {
        public const short INSTRUMENT_NAME_LEN = 6;
    }
}
