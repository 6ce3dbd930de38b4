// Stand-in for the Android host: the Java.Lang and Java.IO types that the app calls, over real files.
using System.IO;

namespace Java.Lang
{
	public class Object
	{
	}
}

namespace Java.IO
{
	public class File : Java.Lang.Object
	{
		public File (string pathname)
		{
			Path = pathname;
		}

		public File (File parent, string child) : this (System.IO.Path.Combine (parent.Path, child))
		{
		}

		public string Path { get; }

		public bool Exists ()
		{
			return System.IO.File.Exists (Path) || Directory.Exists (Path);
		}

		public bool Mkdir ()
		{
			if (Exists () || !Directory.Exists (System.IO.Path.GetDirectoryName (System.IO.Path.TrimEndingDirectorySeparator (Path))))
				return false;
			Directory.CreateDirectory (Path);
			return true;
		}

		public override string ToString ()
		{
			return Path;
		}
	}

	public abstract class Writer : Java.Lang.Object
	{
		public abstract void Write (string str);

		public abstract void Close ();
	}

	public class FileWriter : Writer
	{
		readonly StreamWriter stream;

		public FileWriter (File file)
		{
			stream = new StreamWriter (file.Path, false);
		}

		public override void Write (string str)
		{
			stream.Write (str);
		}

		public override void Close ()
		{
			stream.Dispose ();
		}
	}

	public class BufferedWriter : Writer
	{
		readonly Writer output;

		public BufferedWriter (Writer output)
		{
			this.output = output;
		}

		/// <summary>
		/// Passes each write straight on with no buffer, unlike java.io.BufferedWriter, which holds
		/// text until it is flushed or closed.
		/// </summary>
		public override void Write (string str)
		{
			output.Write (str);
		}

		public override void Close ()
		{
			output.Close ();
		}
	}
}
