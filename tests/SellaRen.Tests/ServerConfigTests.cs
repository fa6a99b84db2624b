/*
 * Checks ServerConfigViewModel and ElviVexAPIWrapper.TestLogin against StandInServer. The
 * connection test completes later and reports through TestResult, and field errors come from the
 * view model's indexer. Any error blocks both the connection test and GetDeviceConfig, and the
 * refresh flag tells a new server apart from an edited one.
 */
using SellaRen.Enums;
using SellaRen.ElviVexAPI;
using SellaRen.Models;
using SellaRen.UI.ViewModels;
using Xunit;

namespace SellaRen.Tests
{
    public class ServerConfigTests
    {
        [Fact]
        public void TestConnectionReportsTheLoginAndTheEditedServerIsSaved()
        {
            var viewModel = new ServerConfigViewModel(StandInServer.Server().ToXmlDocument());
            // PostToThisThread is called before the command runs. The test then pumps until
            // IsTestConnectionEnabled is true again, which marks the end of the connection test.
            StandInServer.PostToThisThread();
            viewModel.TestConnectionCommand.Execute(null);
            StandInServer.PumpUntil(() => viewModel.IsTestConnectionEnabled);
            Assert.Equal("Connected Successfully", viewModel.TestResult);

            viewModel.Password = "wrong";
            viewModel.TestConnectionCommand.Execute(null);
            StandInServer.PumpUntil(() => viewModel.IsTestConnectionEnabled);
            Assert.Equal("Failed To Connect", viewModel.TestResult);

            bool refreshNeed;
            ServerModel saved = ServerModel.Parse(viewModel.GetDeviceConfig(out refreshNeed).Root);
            // Editing the password asks for a refresh, and the saved server keeps the edited
            // password.
            Assert.True(refreshNeed);
            Assert.Equal("wrong", saved.Password);
        }

        [Fact]
        public void TestLoginAnswersForTheDescribedAccountOnly()
        {
            var wrapper = new ElviVexAPIWrapper();
            ServerModel server = StandInServer.Server();
            Assert.Equal(ResultCode.ResultCode_Success, wrapper.TestLogin(server));
            // A successful login marks the server as connected.
            Assert.True(server.IsConnected);

            ServerModel wrong = StandInServer.Server("wrong");
            Assert.Equal(ResultCode.ResultCode_Failure, wrapper.TestLogin(wrong));
            Assert.False(wrong.IsConnected);
            // Changing only the command port to 4012 makes the login fail.
            server.CommandPort = "4012";
            Assert.Equal(ResultCode.ResultCode_Failure, wrapper.TestLogin(server));

            // A port the check cannot take leaves the server not connected.
            server.CommandPort = "40000";
            Assert.Equal(ResultCode.ResultCode_Failure, wrapper.TestLogin(server));
            Assert.False(server.IsConnected);
        }

        [Fact]
        public void FieldsAreValidatedAndErrorsBlockTestAndSave()
        {
            // ServerModel.LandeRix is static, so this assignment stays in place for every later
            // test in the process.
            ServerModel.LandeRix = new AxLanveRex.LandeRixCtrlStandIn();
            // A null document gives an empty form.
            var viewModel = new ServerConfigViewModel(null);
            // A new form shows no message until it is validated, but records the error.
            Assert.Null(viewModel["HostOrIP"]);
            string message;
            Assert.False(viewModel.Validate(out message));
            Assert.Equal("A host is required", message);
            Assert.Equal("A host is required", viewModel.Error);

            viewModel.DataPort = "70000";
            // 70000 is numeric but above 65535, so it gets the range message, while "abc" gets the
            // numeric message.
            Assert.Equal("DataPort value must be between 0 and 65535", viewModel["DataPort"]);
            viewModel.DataPort = "abc";
            Assert.Equal("DataPort value must be numeric", viewModel["DataPort"]);
            viewModel.CommandPort = " ";
            // A blank or negative command port gets the range message, not the numeric one.
            Assert.Equal("CommandPort value must be between 0 and 65535", viewModel["CommandPort"]);
            viewModel.CommandPort = "-1";
            Assert.Equal("CommandPort value must be between 0 and 65535", viewModel["CommandPort"]);
            // UserName was never set, so it already carries an error.
            Assert.Equal("Username cannot be null or empty string", viewModel["UserName"]);

            bool refreshNeed;
            // While any field has an error, GetDeviceConfig returns null, and the connection
            // command does nothing, so TestResult stays null.
            Assert.Null(viewModel.GetDeviceConfig(out refreshNeed));
            viewModel.TestConnectionCommand.Execute(null);
            Assert.True(viewModel.IsTestConnectionEnabled);
            Assert.Null(viewModel.TestResult);

            viewModel.HostOrIP = "localhost";
            viewModel.DataPort = "65535";
            // 65535 and 0 are the two ends of the accepted range.
            viewModel.CommandPort = "0";
            viewModel.UserName = "admin";
            foreach (string field in new[] { "HostOrIP", "DataPort", "CommandPort", "UserName" })
            {
                Assert.Null(viewModel[field]);
            }
            Assert.NotNull(viewModel.GetDeviceConfig(out refreshNeed));
            // A new server asks for no refresh, unlike the edited one in the first test.
            Assert.False(refreshNeed);
        }
    }
}
