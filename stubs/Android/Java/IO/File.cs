// Stand-in for the Android platform (Mono.Android): java.io.File over a path of this machine.
namespace Java.IO
{
    public partial class File : Java.Lang.Object
    {
        public File(string pathname) { Path = pathname; }

        public string Path { get; }
        public string AbsolutePath => System.IO.Path.GetFullPath(Path);

        public bool Exists() => System.IO.File.Exists(Path) || System.IO.Directory.Exists(Path);

        public bool Mkdirs()
        {
            if (Exists())
                return false;
            System.IO.Directory.CreateDirectory(Path);
            return true;
        }
    }
}
