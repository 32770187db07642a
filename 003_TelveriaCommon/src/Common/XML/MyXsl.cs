/*
 * Compiles an XSLT stylesheet found as a file on disk or as a resource in the assembly that named
 * it, then renders an XmlIni's document through it to an HTML string.
 */
using System;
using System.IO;
using System.Xml.Xsl;
using System.Xml;
using System.Reflection;
using Telveria.Common.INI;
using Telveria.Common.IO;

namespace Telveria.Common.XML {
	public class MyXsl {
		private string _XsltFile = null;
		private XslCompiledTransform _XslDoc = null;

		public MyXsl() { }

		/// <summary>
		/// The calling assembly is captured here so that a resource name is looked up in the
		/// caller's assembly.
		/// </summary>
		public MyXsl(string xsltFile) {
			SetXsltFile(xsltFile, Assembly.GetCallingAssembly());
		}

		private void SetXsltFile(string xsltFile, Assembly callingAssembly) {
			_XsltFile = xsltFile;
			// A null name leaves any previously loaded stylesheet in place; a name found neither
			// as a file nor as a resource throws.
			if (_XsltFile != null) {
				// Locate the file
				Stream sr = LocateStyleSheet(_XsltFile, callingAssembly);
				if (sr == null)
					throw new Exception("Failed to located: " + _XsltFile);

				// Read StyleSheet
				XmlReader reader = XmlReader.Create(sr);
				try {
					_XslDoc = new XslCompiledTransform();
					_XslDoc.Load(reader);
				} finally {
					reader.Close();
					sr.Dispose();
				}
			}
		}

		private static Stream LocateStyleSheet(string name, Assembly callingAssembly) {
			// A file with the given name takes precedence over an embedded resource of the same
			// name.
			if (File.Exists(name)) 
				return (new StreamReader(name)).BaseStream;

			return ResourceHelper.GetStream(name, false, callingAssembly);
		}

		public string XsltFile {
			get { return _XsltFile; }
			set { SetXsltFile(value, Assembly.GetCallingAssembly()); }
		}

		public string BuildHtml(XmlIni xml) {
			StringWriter strWriter = new StringWriter();
			XsltArgumentList argList = new XsltArgumentList();

			// Requires a stylesheet to have been loaded first; no parameters are passed to the
			// transform.
			_XslDoc.Transform(xml.XmlDocument, argList, strWriter);
			return strWriter.ToString();
		}
	}
}
