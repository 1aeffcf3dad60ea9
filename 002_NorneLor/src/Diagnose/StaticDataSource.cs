/*
 * Opens the named file for reading when constructed and hands that open stream to SharpZipLib as
 * an archive entry's source, keeping a process-wide count that construction raises and GetSource
 * lowers.
 */
using System.IO;
using ICSharpCode.SharpZipLib.Zip;
namespace NorneLor.Diagnose
{
    public class StaticDataSource : IStaticDataSource
    {
        static int refCount = 0;
        FileStream fs;
 
        public StaticDataSource(string filename)
        {
            fs = new FileStream(filename, FileMode.Open);
            ++refCount;
        }

        public Stream GetSource()
        {
            --refCount;
            return fs;
        }


        public static int GetRefCount()
        {
            return refCount;
        }
    }
}
