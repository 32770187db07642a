using System;
using System.Runtime.InteropServices;
using Telveria.Common.Windows;
using Telveria.OPCClient.OPCClient;
using Xunit;

namespace Telveria.Tests.OPC
{
    // the helpers of 002 (OPCErrorCodes) and 003/020 (CommandExecute)
    public class OPCHelperTests
    {
        [Fact]
        public void OPC_error_codes_become_descriptions_and_resolutions()
        {
            COMException unregistered = new COMException("Class not registered (Exception from HRESULT: 0x80040154 (REGDB_E_CLASSNOTREG))");
            Assert.StartsWith("OPC Error: 80040154\r\nDescription: Class not registered\r\nResolution: The OPC Server, or a component", OPCErrorCodes.GetMessage(unregistered));
            Assert.Equal("OPC Error: 80040004\r\nDescription: There is no connection for this connection ID", OPCErrorCodes.GetMessage(new Exception("failed 0x80040004")));
            Assert.Equal("OPC Error: timed out", OPCErrorCodes.GetMessage(new Exception("timed out")));
            Assert.Equal("OPC Error: bad handle 0x1F", OPCErrorCodes.GetMessage(new Exception("bad handle 0x1F")));
            Exception generated = Assert.Throws<Exception>(() => OPCErrorCodes.Generate(unregistered));
            Assert.Same(unregistered, generated.InnerException);
        }

        [Fact]
        public void CommandExecute_runs_a_program_and_returns_its_exit_code()
        {
            int exitCode;
            Assert.Equal(ExecuteResult.Success, CommandExecute.Execute("/bin/sh", "-c \"exit 3\"", false, out exitCode));
            Assert.Equal(3, exitCode);
            Assert.Equal(ExecuteResult.MissingFile, CommandExecute.Execute("/no/such/program", "", out exitCode));
            Assert.Equal(-1, exitCode);
        }
    }
}
