/*
 * Public stream copy helpers: one drains a stream into a byte array through a MemoryStream, the
 * other hands copying to the framework's own Stream.CopyTo.
 */
using System.IO;


namespace Framework.IO
{
    public static class IoExtensions
    {
        public static void CopyTo( this Stream stream, out byte[] output )
        {
            var _buffor = new byte[16 * 1024];
            using( var _stream = new MemoryStream() )
            {
                int _read = 0;
                while( ( _read = stream.Read( _buffor, 0, _buffor.Length ) ) > 0 )
                {
                    _stream.Write( _buffor, 0, _read );
                }
                output = _stream.ToArray();
            }
        }

        public static void CopyTo(this Stream src, Stream dsc) {
            // The instance method wins over this extension.
            src.CopyTo( dsc );
        }
    }
}
