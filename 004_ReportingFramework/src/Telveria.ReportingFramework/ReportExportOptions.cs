/*
 * Holds report export settings (output type, a record-separation flag, stylesheet and file name),
 * reachable only through IReportExportOptions, and can produce an independent copy.
 */
namespace Telveria.ReportingFramework
{
	using System;


	/// <summary>
	/// A dumb data structure to store export options properties.
	/// </summary>
	internal class ReportExportOptions: IReportExportOptions, ICloneable
	{
		private eReportOutputType	_outputType;
		private bool				_seperateRecords;
		private string				_stylesheet;
		private string				_fileName;

		internal ReportExportOptions()
		{
			// Defaults are HTML output, unseparated records and empty strings, so a new instance
			// never returns null.
			_outputType			= eReportOutputType.Html;
			_seperateRecords	= false;
			_stylesheet			= string.Empty;
			_fileName			= string.Empty;
		}

		#region Explicit Implementation of ICloneable
		object ICloneable.Clone()
		{
			// Typed as the interface because the properties are explicit implementations and
			// cannot be assigned through the class type.
			IReportExportOptions result	= new ReportExportOptions();

			result.Stylesheet		= _stylesheet;
			result.OutputType		= _outputType;
			result.SeperateRecords	= _seperateRecords;
			result.FileName			= _fileName;

			return result;
		}
		#endregion

		#region Explicit Implementation of IReportExportOptions Members
		/// <summary>
		/// Callers must cast to IReportExportOptions to use these; setters store any value, null
		/// included, unchecked.
		/// </summary>
		eReportOutputType IReportExportOptions.OutputType
		{
			get { return _outputType; }
			set { _outputType = value; }
		}

		bool IReportExportOptions.SeperateRecords
		{
			get { return _seperateRecords; }
			set { _seperateRecords = value; }
		}

		string IReportExportOptions.Stylesheet
		{
			get { return _stylesheet; }
			set { _stylesheet = value; }
		}

		string IReportExportOptions.FileName
		{
			get { return _fileName; }
			set { _fileName = value; }
		}
		#endregion
	}
}
