/*
 * Opens the named file as text and hands an async XmlReader over it to the shared
 * ParseInspection.Parse. Each parsed value is passed on to callBack, and Parse's long result is
 * returned.
 */
using Pribedor.Interfaces;
using Pribedor.Utils;
using System;
using System.Threading.Tasks;
using System.Xml;


using System.IO;

[assembly: Xamarin.Forms.Dependency(typeof(Pribedor.Droid.Implementations.ParseInspection_Android))]
namespace Pribedor.Droid.Implementations
{
    public class ParseInspection_Android : IParseInspection
    {
        public async Task<long> ParseAsync(string filename, Func<object, Task> callBack, long dbIndex)
        {
            using (StreamReader reader = new StreamReader(filename))
            {
                XmlReaderSettings settings = new XmlReaderSettings();
                // Async must be true for the reader's async methods to work; without it they
                // throw.
                settings.Async = true;

                using (XmlReader xmlReader = XmlReader.Create(reader, settings))
                {
                    return await Pribedor.Utils.ParseInspection.Parse(xmlReader, async val =>
                    {
                        await callBack(val);
                    }, dbIndex);
                }
            }
        }
    }
}
