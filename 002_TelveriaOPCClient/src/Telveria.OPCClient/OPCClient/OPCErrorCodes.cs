/*
 * Translates exceptions raised by OPC and COM calls into readable text by taking the first
 * hexadecimal code after "0x" in the exception message and looking it up in a fixed table of
 * codes. GetMessage returns that text, while Generate throws it as a new exception wrapping the
 * original, or rethrows the original when no entry supplies text. Both share the same parsing and
 * the same rule: a matching entry with a resolution gives a three-line message, one with only a
 * description gives two lines, and one with neither counts as no match.
 */
using System;
using System.Globalization;

namespace Telveria.OPCClient.OPCClient
{
	/// <summary> Provides the ability to translate OPC based error codes into maningful messages 
	/// for users.
	/// </summary>
	internal static class OPCErrorCodes
	{
		/// <summary> Returns a message associated with an OPC based exception code</summary>
		public static string GetMessage(Exception e)
		{
			// Stays 0 when the message has no "0x"; no table entry uses code 0, so that value
			// always falls through to the generic message.
			uint hexcode = 0;
			int idx = e.Message.IndexOf("0x");
			if( idx >= 0 )
			{
				// Takes at most eight characters after "0x", or fewer when the message ends
				// sooner: a message ending in "0x1F" gives the slice "1F", and "0x" at the very
				// end gives an empty slice.
				string hex = e.Message.Substring(idx + 2, Math.Min(8, e.Message.Length - idx - 2));
				// TryParse sets hexcode to 0 when the slice is not pure hex, for example "1F is"
				// or an empty string, so a malformed code finds no entry instead of throwing.
				UInt32.TryParse(hex, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out hexcode);

				int i, cnt = _ErrorList.Length;
				// Linear scan of the table. An entry whose description and resolution are both
				// null matches but returns nothing, so the loop carries on and the generic message
				// below is used, as happens for every code in the second group of the table.
				for(i = 0; i < cnt; i++)
					if( _ErrorList[i].HexCode == hexcode )
						if( _ErrorList[i].Resolution != null )
							return "OPC Error: " + _ErrorList[i].HexCode.ToString("X8") + "\r\n" + 
									"Description: " + _ErrorList[i].Description + "\r\n" + 
									"Resolution: " + _ErrorList[i].Resolution;
						else if( _ErrorList[i].Description != null )
							return "OPC Error: " + _ErrorList[i].HexCode.ToString("X8") + "\r\n" + 
									"Description: " + _ErrorList[i].Description;
			}

			// Fallback when there is no "0x", the parsed code is not in the table, or the matching
			// entry has no text; the raw exception message is returned with the "OPC Error: "
			// prefix.
			return "OPC Error: " + e.Message;
		}
        
        /// <summary>
        /// Uses the same lookup as GetMessage but never returns normally: it throws either a new
        /// exception carrying the formatted text with e as its inner exception, or e itself.
        /// </summary>
        public static void Generate(Exception e)
		{
			uint hexcode = 0;
			int idx = e.Message.IndexOf("0x");
			if( idx >= 0 )
			{
				string hex = e.Message.Substring(idx + 2, Math.Min(8, e.Message.Length - idx - 2));
				UInt32.TryParse(hex, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out hexcode);

				int i, cnt = _ErrorList.Length;
				for(i = 0; i < cnt; i++)
					if( _ErrorList[i].HexCode == hexcode )
						if( _ErrorList[i].Resolution != null )
							throw new Exception("OPC Error: " + _ErrorList[i].HexCode.ToString("X8") + "\r\n" + 
									"Description: " + _ErrorList[i].Description + "\r\n" + 
									"Resolution: " + _ErrorList[i].Resolution, e);
						else if( _ErrorList[i].Description != null )
							throw new Exception("OPC Error: " + _ErrorList[i].HexCode.ToString("X8") + "\r\n" + 
									"Description: " + _ErrorList[i].Description, e);
			}

            // Reached in the same fallback cases as GetMessage; e is thrown without a wrapper, so
            // callers see the original exception type.
            throw e;
		}

		/// <summary>
		/// One row of the lookup table: the numeric code compared with the parsed value, plus
		/// description and resolution text, either of which may be null and so decides how many
		/// lines the message gets.
		/// </summary>
		private struct OPCErr
		{
			public uint HexCode;
			public string Description;
			public string Resolution;

			public OPCErr(uint hexCode, string description, string resolution)
			{
				HexCode = hexCode; 
				Description = description; 
				Resolution = resolution;
			}
		}

		/// <summary> A table of OPC related error codes with descriptions and resolutions</summary>
		private static OPCErr[]	_ErrorList = 
		{
		new OPCErr(0x80010108,
			"The object invoked has disconnected from its clients.",
			"Re-initialize your OPC Server Connection."),
		new OPCErr(0x80040004,
			"There is no connection for this connection ID",
			null),
		new OPCErr(0x80040005,
			"Need to run the object to perform this operation",
			null),
		new OPCErr(0x80040007,
			"Uninitialized object",
			null),
		new OPCErr(0x80040154,
			"Class not registered",
			"The OPC Server, or a component needed to make the OPC connection is not registered with Windows. "
			+ "This may mean that you simply need to register a DLL or OCX file."),
		new OPCErr(0x80040155,
			"Interface not registered",
			"The OPC Server does not support the interface that you are trying to connect to. "
			+ "Examples may include Item Browsing, Asynchronous I/O or OPC DA v2.x or 3.x interfaces etc."),
		new OPCErr(0x800401f3,
			"Invalid class string",
			"The GUID/CLSID of the specified OPC Server is not valid."),
		new OPCErr(0x80040200,
			"Unknown OLE status",
			"DCOM security problem, typically on the Client side. "
			+ "This error typically occurs when trying to specify a callback address for Asynchronous I/O."),
		new OPCErr(0x80040202,
			"Cannot Connect",
			"Error typically occurs when a call is made to Advise on the connection point. This often means that OPCPROXY.DLL is not the same version on your different computers."),
		new OPCErr(0x80070002,	//ERROR_FILE_NOT_FOUND
			"The system cannot find the file specified.",
			"Re-install your software."),
		new OPCErr(0x80070005,	//ERROR_ACCESS_DENIED
			"Access is denied.",
			"You need to configure your DCOM Security settings. See our DCOM Tutorial: http://www.softwaretoolbox.com/dcom"),
		new OPCErr(0x80070057,	//ERROR_INVALID_PARAMETER
			"The parameter is incorrect.",
			"The OPC Server has rejected your request, indicating that the parameter(s) "
			+ "you specified are not valid for the type of request being made. You will need "
			+ "more details on the actual OPC calls being made between the Client and Server."),
		new OPCErr(0x8007041d,	//ERROR_SERVICE_REQUEST_TIMEOUT
			"The service did not respond to the start or control request in a timely fashion.",
			"Specific to Windows Services. The service did not start within the allowed time-frame. "
			+ "This indicates an initialization problem with the Windows service."),
		new OPCErr(0x800705b4,	//ERROR_TIMEOUT
			"This operation returned because the timeout period expired.",
			"This is a timeout. You may need to increase your timeout settings."),
		new OPCErr(0x800706ea,
			"A floating-point underflow occurred at the RPC server.",
			null),
		new OPCErr(0x80070725,
			"Incompatible version of the RPC stub.",
			null),
		new OPCErr(0x80080005,
			"Server execution failed",
			"There is a problem with the OPC Server preventing it "
			+ "from being started by Windows. This may be the result "
			+ "of file-permissions, DCOM Security permissions, or "
			+ "a lack of resources. If using AscentOPC, check license"),
		new OPCErr(0x80004002,
			"No such interface supported",
			"The OPC Server does not support the interface that you are trying to connect to. "
			+ "Examples may include Item Browsing, Asynchronous I/O or OPC DA v2.x or 3.x interfaces etc."),
		new OPCErr(0x80004005,	//HRESULT(0x80004005)
			"Unspecified error",
			"The most common message seen, that yields the least information. "
			+ "In these cases you often need to check the event-logs at your OPC Server for more information."),
		new OPCErr(0x8000401a,
			"The server process could not be started because the configured identity is incorrect. Check the username and password.",
			"DCOM Configuration permissions. Modify the identity that the application should run under, perhaps specify a named account or choose “Interactive User’."),
		new OPCErr(0x800706ba,
			"The RPC server is unavailable.",
			"The OPC Server could not be contacted. This is usually the result of a firewall blocking the application."),
		
		// OpcError Codes-------------------------------------------------
		new OPCErr(0xC0040001, null,	null),	// 3221487617
		new OPCErr(0xC0040004, null,	null),	// 3221487620
		new OPCErr(0xC0040005, null,	null),	// 3221487621
		new OPCErr(0xC0040006, null,	null),	// 3221487622
		new OPCErr(0xC0040007, null,	null),	// 3221487623
		new OPCErr(0xC0040009, null,	null),	// 3221487625
		new OPCErr(0xC004000A, null,	null),	// 3221487626
		new OPCErr(0xC004000B, null,	null),	// 3221487627
		new OPCErr(0xC004000C, null,	null),	// 3221487628
		new OPCErr(0xC004000D, null,	null),	// 3221487629
		new OPCErr(0xC004000E, null,	null),	// 3221487630
		new OPCErr(0xC004000F, null,	null)	// 3221487631
		};
	}
}
