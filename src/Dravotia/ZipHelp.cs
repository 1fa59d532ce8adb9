/*
 * Compresses one file into a zip archive, and extracts the first entry of a zip archive into a
 * directory, using SharpZipLib streams. Both methods copy through a buffer of the caller's size.
 * The loop reads, writes, and stops when a read returns zero bytes. The zip stream is closed
 * before the file streams it wraps.
 */
using System;
using ICSharpCode.SharpZipLib.Zip;
using System.IO;


namespace DravoTia
{
    class ZipHelp
    {
        /// <summary>
        /// 压缩一个文件
        /// </summary>
        /// <param name="SrcFile">要压缩的源文件</param>
        /// <param name="DstFile">压缩后生成的文件</param>
        /// <param name="BufferSize">缓冲区长度</param>
        public static void Zip(string SrcFile, string DstFile, int BufferSize)
        {
            //SrcFile:D:\a.txt,DstFile:D:\a.zip
            FileStream InFile = new FileStream(SrcFile, FileMode.Open, FileAccess.Read);
            FileStream OutFile = new FileStream(DstFile, FileMode.Create, FileAccess.Write);

            ZipOutputStream ZipStream = new ZipOutputStream(OutFile);
            byte[] Buffer = new byte[BufferSize];
            // The entry is named with the bare file name, so the archive keeps no folder part. For
            // C:\docs\r.txt the entry is r.txt.
            ZipEntry Entry = new ZipEntry(Path.GetFileName(SrcFile));
            ZipStream.PutNextEntry(Entry);
            int Count;
            do
            {
                Count = InFile.Read(Buffer, 0, Buffer.Length);//源文件填充到buffer   
                // On the last pass Read returns 0, the zero-length write adds nothing, and the
                // loop ends.
                ZipStream.Write(Buffer, 0, Count); //buffer写入压缩文件流   
            }
            while (Count > 0);
            // The zip stream is closed first so it can finish the entry and write the archive
            // trailer before the output file is closed.
            ZipStream.Close();
            OutFile.Close();
            InFile.Close();
        }

        public static void UnZip(string SrcFile, string DstFile, int BufferSize)
        {
            try
            {
                FileStream InFile = new FileStream(SrcFile, FileMode.Open, FileAccess.Read);
                ZipInputStream ZipStream = new ZipInputStream(InFile);
                // Only the first entry is read. Any further entries in the archive are not
                // extracted.
                ZipEntry Entry = ZipStream.GetNextEntry();
                string OutPath = Path.GetFullPath(Path.Combine(DstFile, Entry.Name));
                string Root = Path.GetFullPath(DstFile).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
                // The entry name is joined to DstFile and normalised. The result must start with
                // DstFile's full path plus one separator, compared case-insensitively. For DstFile
                // C:\out and entry ..\x.txt, OutPath is C:\x.txt, which lacks the prefix C:\out\
                // and is refused with an IOException.
                if (!OutPath.StartsWith(Root, StringComparison.OrdinalIgnoreCase))
                    throw new IOException("Entry path is outside the target directory.");
                FileStream OutFile = new FileStream(OutPath, FileMode.Create, FileAccess.Write);
                int Count;
                byte[] data = new byte[BufferSize];
                do
                {
                    Count = ZipStream.Read(data, 0, data.Length); //解压文件到data
                    OutFile.Write(data, 0, Count); //data写到解压文件流
                }
                while (Count > 0);
                ZipStream.Close(); OutFile.Close(); InFile.Close();
            }
            catch (System.Exception ex)
            {
                throw;
            }
        }

    }

}
