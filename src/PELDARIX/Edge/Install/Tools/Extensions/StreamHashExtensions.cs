/*
 * Hashes a stream with SHA-1, SHA-256 or SHA-512 and returns the digest as uppercase hexadecimal
 * text, two characters per byte.
 */
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace PELDARIX.Edge.Install.Tools.Extensions
{
    public static class StreamHashExtensions
    {
        public static string Sha1Hash(this Stream input)
        {
            using var sha1 = new SHA1Managed();

            // The hash covers the stream from its current position to its end; the stream is
            // neither rewound nor disposed here, so the caller owns it.
            var hash = sha1.ComputeHash(input);

            // Each byte becomes two hex digits, so SHA-1's 20 bytes give 40 characters.
            var sb = new StringBuilder(hash.Length * 2);

            foreach (byte b in hash)
            {
                // "X2" pads to two uppercase digits, so byte 10 becomes "0A".
                sb.Append(b.ToString("X2"));
            }

            return sb.ToString();
        }

        public static string Sha256Hash(this Stream input)
        {
            using var sha256 = new SHA256Managed();

            var hash = sha256.ComputeHash(input);

            // 32 bytes give a 64-character string.
            var sb = new StringBuilder(hash.Length * 2);

            foreach (byte b in hash)
            {
                sb.Append(b.ToString("X2"));
            }

            return sb.ToString();
        }

        public static string Sha512Hash(this Stream input)
        {
            using var sha512 = new SHA512Managed();

            var hash = sha512.ComputeHash(input);

            // 64 bytes give a 128-character string.
            var sb = new StringBuilder(hash.Length * 2);

            foreach (byte b in hash)
            {
                sb.Append(b.ToString("X2"));
            }

            return sb.ToString();
        }
    }
}
