using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using Com.Quabeto.Core.Protocol.Player;
using Core.Net;
using GameServerStub;
using Gen.Protocol;
using SilentOrbit.ProtocolBuffers;
using Xunit;

namespace Tests.Network
{
    /// <summary> The client's socket service against the in-process game server stand-in. </summary>
    public class GameServerLoginTests : IDisposable
    {
        private readonly GameServerStandIn server = new GameServerStandIn();
        private readonly SocketService service = new SocketService();
        private readonly List<BinaryServerCommand> received = new List<BinaryServerCommand>();

        public GameServerLoginTests()
        {
            // Port 0 is passed to Start, and the port actually used is read back from server.Port
            // when connecting.
            server.Start(0);
            // Every command the service hands out is appended to received, which Ask then
            // inspects.
            service.OnMessageReceivedHandler += received.Add;
            service.Connect("127.0.0.1", server.Port);
        }

        public void Dispose()
        {
            service.Dispose();
            server.Stop();
        }

        /// <summary>
        /// Clears earlier replies so that only the answer to this request is counted. It sends the
        /// serialized request under the command's id, then calls OnFrameUpdate with a 0.03 step
        /// every 5 ms while waiting, for up to 5000 ms. Exactly one reply must arrive, with the
        /// same command id, and its payload is parsed into a fresh T.
        /// </summary>
        private T Ask<T>(WLMobileCoreCommand command, IProtoBuf request) where T : IProtoBuf, new()
        {
            received.Clear();
            service.Send(new BinaryServerCommand((int)command, request.ToBytes()));
            var watch = Stopwatch.StartNew();
            while (received.Count == 0 && watch.ElapsedMilliseconds < 5000)
            {
                service.OnFrameUpdate(0.03f);
                Thread.Sleep(5);
            }
            BinaryServerCommand reply = Assert.Single(received);
            Assert.Equal((int)command, reply.CommandID);
            var message = new T();
            message.ToObject(reply.Payload);
            return message;
        }

        [Fact]
        public void ARegisteredAccountLogsInAndAWrongPasswordIsRefused()
        {
            // Set from the connected handler and checked only after the first Ask has returned.
            bool connected = false;
            service.OnConnectedHandler += () => connected = true;
            // Sent before the connection is up: it waits and goes out once connected.
            var register = Ask<RegisterResponseMsg>(WLMobileCoreCommand.Register,
                new RegisterRequestMsg { PlayerName = "p", Password = "secret", Email = "a@players.example", Language = "en", IpAdress = "", Referrer = "" });
            Assert.True(connected);
            Assert.Equal(GameServerStandIn.Success, register.ErrorCode);
            // The registration result text carries the email address that was registered.
            Assert.Contains("a@players.example", register.RegResult);

            // A login with the wrong password returns the WrongPassword error code instead of
            // failing the call.
            var wrong = Ask<LoginResponseMsg>(WLMobileCoreCommand.Login,
                new LoginRequestMsg { NameOrMail = "a@players.example", Password = "guess", Language = "en" });
            Assert.Equal(GameServerStandIn.WrongPassword, wrong.ErrorCode);

            // The address differs from the registered one only in case, and the test expects the
            // login to succeed.
            var login = Ask<LoginResponseMsg>(WLMobileCoreCommand.Login,
                new LoginRequestMsg { NameOrMail = "A@players.example", Password = "secret", Language = "en" });
            Assert.Equal(GameServerStandIn.Success, login.ErrorCode);
        }
    }
}
