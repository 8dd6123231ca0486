using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml;

namespace Peltatec.Tests
{
	/// <summary>
	/// The main window of the test run. Its constructor loads the shipped label and message files into
	/// the program's static tables, which accept each class once, so the run builds it once, as a start does.
	/// </summary>
	static class MainWindow
	{
		static global::Peltatec.Peltatec _main;

		public static global::Peltatec.Peltatec Instance
		{
			get
			{
				if (_main == null) _main = new global::Peltatec.Peltatec();
				return _main;
			}
		}

		const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

		/// <summary>A private field of o (or of one of its base classes), as the program's handlers read it.</summary>
		public static T Get<T>(object o, string field)
		{
			for (Type t = o.GetType(); t != null; t = t.BaseType)
			{
				FieldInfo f = t.GetField(field, Private);
				if (f != null) return (T)f.GetValue(o);
			}
			throw new MissingFieldException(field);
		}

		/// <summary>A method of o's own class, called as the program calls it (a menu or button handler, say).</summary>
		public static object Call(object o, string method, params object[] args)
		{
			return o.GetType().GetMethods(Private | BindingFlags.Public | BindingFlags.DeclaredOnly)
				.First(m => m.Name == method && m.GetParameters().Length == args.Length).Invoke(o, args);
		}

		/// <summary>A text of the shipped label file, read apart from the program.</summary>
		public static string Label(string className, string key)
		{
			XmlDocument labels = Load("peltatec_label_en.xml");
			foreach (XmlNode classNode in labels.GetElementsByTagName("class"))
				if (classNode.ChildNodes[0].InnerText == className)
					foreach (XmlNode label in classNode.ChildNodes[1].ChildNodes)
						if (label.ChildNodes[0].InnerText == key) return label.ChildNodes[1].InnerText;
			return null;
		}

		/// <summary>A message of the shipped message file, read apart from the program.</summary>
		public static string Msg(string key)
		{
			return Load("peltatec_msg_en.xml").GetElementsByTagName(key)[0].InnerText;
		}

		/// <summary>
		/// A stand-in for the program name (the opener, the help viewer) in a new folder: each call appends
		/// its arguments as a line of log. Returns the stand-in's path.
		/// </summary>
		public static string Recorder(string name, out string log)
		{
			string bin = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
			Directory.CreateDirectory(bin);
			log = Path.Combine(bin, "log");
			string program = Path.Combine(bin, name);
			File.WriteAllText(program, "#!/bin/sh\necho \"$@\" >> " + log + "\n");
			System.Diagnostics.Process.Start("chmod", "+x " + program).WaitForExit();
			return program;
		}

		/// <summary>The lines of a recorder's log, once the started program has written it.</summary>
		public static string[] Recorded(string log)
		{
			for (int i = 0; i < 100 && !File.Exists(log); i++) System.Threading.Thread.Sleep(100);
			return File.ReadAllLines(log);
		}

		static XmlDocument Load(string file)
		{
			XmlDocument document = new XmlDocument();
			document.XmlResolver = null;
			document.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data_en", file));
			return document;
		}
	}
}
