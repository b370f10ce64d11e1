/*
 * Writes this object's XML text to a file and reads such a file back into a new object. SaveToFile
 * gets its text from Serialize and writes it as UTF-16, replacing any existing file. Each
 * LoadFromFile overload leads to the single-argument version, which reads the whole file and hands
 * the text to Deserialize. The Boolean variants catch any exception and report failure through the
 * return value, with the exception as an out parameter where one is declared.
 */
namespace Rendario.Common.Metadata
{
    using System;
    using System.IO;
    using System.Text;
    using Interfaces.Quantified;
    public sealed partial class MetadataQuantified
    {
        public Boolean SaveToFile(string fileName, out Exception exception)
        {
            exception = null;
            try
            {
                // Any failure from serializing or writing lands in the catch below, and false is
                // returned.
                SaveToFile(fileName);
                return true;
            }
            catch (Exception ex)
            {
                exception = ex;
                return false;
            }
        }

        public void SaveToFile(string fileName)
        {
            var txt = Serialize();
            // Passing false for append overwrites an existing file. Encoding.Unicode is UTF-16
            // with a byte order mark, which the reader in LoadFromFile detects.
            using (var writer = new StreamWriter(fileName, false, System.Text.Encoding.Unicode))
            {
                // WriteLine puts a newline after the XML document.
                writer.WriteLine(txt);
                writer.Close();
            }
        }

        public static Boolean LoadFromFile(string fileName, out MetadataQuantified obj, out Exception exception)
        {
            exception = null;
            obj = null;
            try
            {
                // On failure obj keeps the null set above, so callers must check the return value
                // before using it.
                obj = LoadFromFile(fileName);
                return true;
            }
            catch (Exception ex)
            {
                exception = ex;
                return false;
            }
        }

        public static Boolean LoadFromFile(string fileName, out IMetadataQuantified obj, out Exception exception)
        {
            MetadataQuantified metadata;
            var rtn = LoadFromFile(fileName, out metadata, out exception);
            // When the load fails, metadata is null, so the interface out parameter is null too.
            obj = metadata;
            return rtn;
        }

        public static bool LoadFromFile(string fileName, out MetadataQuantified obj)
        {
            Exception exception;
            // The exception is dropped; callers learn of failure only through the return value.
            return LoadFromFile(fileName, out obj, out exception);
        }

        public static bool LoadFromFile(string fileName, out IMetadataQuantified obj)
        {
            Exception exception;
            MetadataQuantified metadata;
            var rtn = LoadFromFile(fileName, out metadata, out exception);
            obj = metadata;
            return rtn;
        }

        public static MetadataQuantified LoadFromFile(string fileName)
        {
            FileStream file = null;
            StreamReader reader = null;
            try
            {
                // FileMode.Open throws if the file does not exist, and nothing is created.
                file = new FileStream(fileName, FileMode.Open, FileAccess.Read);
                reader = new StreamReader(file);
                var xml = reader.ReadToEnd();
                reader.Close();
                file.Close();
                return Deserialize(xml);
            }
            finally
            {
                // Releases the file and reader if opening the reader or reading throws before the
                // explicit Close calls run.
                if (file != null) file.Dispose();
                if (reader != null) reader.Dispose();
            }
        }
    }
}
