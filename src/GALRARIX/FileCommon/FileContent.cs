/*
 * Converts file contents to and from Base64 text so binary data can travel as a string, and writes
 * decoded text back out as a file. Reading goes file path to bytes to Base64. Writing goes Base64
 * to bytes, then to a chosen or random name in a directory. Each public method clears its ref
 * ErrorMessage, catches exceptions, puts the exception message there and returns null in place of
 * a result.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using Microsoft.VisualBasic.CompilerServices;

namespace GALRARIX.FileCommon
{
    internal class FileContent
    {
        public FileContent()
        {
        }

        public static string FileContentToString(string FileName, [Optional, DefaultParameterValue(null)] ref string ErrorMessage)
        {
            ErrorMessage = null;
            try
            {
                // Reads the whole file into memory in one call, so memory use grows with file
                // size.
                byte[] FileBytes = My.MyProject.Computer.FileSystem.ReadAllBytes(FileName);
                // The byte overload sets ErrorMessage again, so a read success followed by an
                // encode failure still reports the encode error.
                return FileContentToString(FileBytes, ref ErrorMessage);
            }
            catch (Exception ex)
            {
                ErrorMessage = ex.Message;
            }
            return null;
        }

        public static string FileContentToString(byte[] Bytes, [Optional, DefaultParameterValue(null)] ref string ErrorMessage)
        {
            ErrorMessage = null;
            try
            {
                // A null array throws ArgumentNullException here. The catch turns that into a null
                // result with the exception message.
                return Convert.ToBase64String(Bytes);
            }
            catch (Exception ex)
            {
                ErrorMessage = ex.Message;
            }
            return null;
        }

        public static string FileContentFromStringAsFilePath(string Content, string Directory, [Optional, DefaultParameterValue(null)] string FileExtension, [Optional, DefaultParameterValue(null)] string BaseFileName, [Optional, DefaultParameterValue(null)] ref string ErrorMessage)
        {
            ErrorMessage = null;
            // An invalid or null string gives null here, and the callee has already filled
            // ErrorMessage, so returning at once keeps that message.
            byte[] FileBytes = FileContentFromStringAsByteArray(Content, ref ErrorMessage);
            if (FileBytes == null)
                return null;
            string FileName;
            string FilePath;
            if (BaseFileName == null)
            {
                // Tries at most 10 random names. If all 10 already exist, the method returns null
                // while ErrorMessage is still null.
                int Ctr = 0;
                do
                {
                    Ctr += 1;
                    if (Ctr > 10)
                        return null;
                    // GetRandomFileName already yields a name with a dot, such as "abcdefgh.xyz",
                    // so an extension ".bin" gives "abcdefgh.xyz.bin".
                    FileName = AppendFileExtension(Path.GetRandomFileName(), FileExtension);
                    try
                    {
                        FilePath = My.MyProject.Computer.FileSystem.CombinePath(Directory, FileName);
                    }
                    catch (Exception ex)
                    {
                        ErrorMessage = ex.Message;
                        return null;
                    }
                } while (My.MyProject.Computer.FileSystem.FileExists(FilePath));
            }
            else
            {
                // An explicit name is not checked for an existing file. The write below passes
                // append = false, so an existing file is overwritten.
                FileName = AppendFileExtension(BaseFileName, FileExtension);
                try
                {
                    FilePath = My.MyProject.Computer.FileSystem.CombinePath(Directory, FileName);
                }
                catch (Exception ex)
                {
                    ErrorMessage = ex.Message;
                    return null;
                }
            }
            try
            {
                My.MyProject.Computer.FileSystem.WriteAllBytes(FilePath, FileBytes, false);
            }
            catch (Exception ex)
            {
                ErrorMessage = ex.Message;
                return null;
            }
            return FilePath;
        }

        private static string AppendFileExtension(string BaseFileName, string FileExtension)
        {
            if (FileExtension == null)
                return BaseFileName;
            // The extension is joined as given, so the caller supplies the dot: "data" + ".txt"
            // gives "data.txt", while "txt" gives "datatxt".
            return BaseFileName + FileExtension;
        }

        public static byte[] FileContentFromStringAsByteArray(string Content, [Optional, DefaultParameterValue(null)] ref string ErrorMessage)
        {
            ErrorMessage = null;
            try
            {
                // Throws FormatException on text that is not valid Base64. The catch reports that
                // as null plus the message.
                return Convert.FromBase64String(Content);
            }
            catch (Exception ex)
            {
                ErrorMessage = ex.Message;
            }
            return null;
        }
    }
}
