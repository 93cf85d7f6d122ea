/*
 * Internal stream helpers that read a source to its end in 65000-byte chunks, either gathering
 * every byte into an array or writing each chunk on to another stream.
 */
namespace Framework.IO.Extensions
{
    using System.Collections.Generic;
    using System.Linq;

    using System.IO;

    internal static class Stream
    {
        private const int BUFFOR_LENGTH = 65 * 1000;

        internal static void CopyTo(this System.IO.Stream stream, out byte[] output)
        {
            var _list = new List<byte>();

            var _bytes = new byte[BUFFOR_LENGTH];
            int _read = 0;
            while ((_read = stream.Read(_bytes, 0, BUFFOR_LENGTH)) > 0)
            {
                // Only the first _read buffer bytes are fresh; the rest may hold an earlier chunk.
                for (int _i = 0; _i < _read; _i++)
                {
                    _list.Add(_bytes[_i]);
                }
            }

            output = _list.ToArray();
        }

        internal static void CopyTo(this System.IO.Stream src, System.IO.Stream dsc) {
            var _bytes = new byte[BUFFOR_LENGTH];
            int _read = 0;
            while( ( _read = src.Read( _bytes, 0, BUFFOR_LENGTH ) ) > 0 )
            {
                dsc.Write( _bytes, 0, _read );
            }
        }
    }
}
