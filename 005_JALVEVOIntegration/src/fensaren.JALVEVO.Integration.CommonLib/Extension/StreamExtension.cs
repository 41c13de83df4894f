using System;
using System.IO;

namespace fensaren.JALVEVO.Integration.CommonLib.Extension
{
    /// <summary>
    /// Enumaration to know the Stream copy method of the file.
    /// </summary>
    public enum StreamCopyMethod
    {
        /// <summary>
        /// Overwrite replaces the output's content. Append writes at the output's current position.
        /// </summary>
        Overwrite,
        Append
    }

    /// <summary>
    /// Extension for copying streams.
    /// </summary>
    public static class StreamExtension
    {
        /// <summary>
        /// reads the bytes from the source stream and writes them to the destination stream.
        /// </summary>
        /// <param name="input">input stream instance to process.</param>
        /// <param name="output">output stream to process.</param>
        /// <param name="method">copy method. StreamCopyMethod</param>
        public static void CopyTo(this Stream input, Stream output, StreamCopyMethod method)
        {
            // Uses an 8192-byte buffer.
            CopyTo(input, output, method, 8192);
        }

        /// <summary>
        /// Copy stream from one file to another.
        /// </summary>
        /// <param name="input">input stream instance to process.</param>
        /// <param name="output">output stream to process.</param>
        /// <param name="method">copy method. StreamCopyMethod</param>
        /// <param name="bufferSize">Buffer Size.</param>
        public static void CopyTo(this Stream input, Stream output, StreamCopyMethod method, int bufferSize)
        {
            byte[] buffer = new byte[bufferSize];
            int bytesRead = 0;

            // The output is rewound and sized to input.Length before copying, so bytes beyond it
            // from older content are cut off. This needs a seekable output and an input that
            // reports Length.
            if (method == StreamCopyMethod.Overwrite)
            {
                output.Seek(0, SeekOrigin.Begin);
                output.SetLength(input.Length);
            }

            // Copies from the input's current position until Read returns 0. A bufferSize of 0
            // copies nothing, and a negative one throws when the buffer is allocated.
            while ((bytesRead = input.Read(buffer, 0, bufferSize)) > 0)
            {
                output.Write(buffer, 0, bytesRead);
            }
        }
    }
}
