/*
 * Tests of the SimpleDashboard proxy with xUnit. They check the Contract helpers, the state's
 * copying and its binary and XML serialization, and the operations port. Each operation test calls
 * a proxy method, takes the queued message off the matching port (P0 lookup, P1 drop, P2 get, P3
 * replace), and checks the message body and that the returned response port is the operation's
 * own.
 */
namespace Microsoft.Robotics.Services.SimpleDashboard.Proxy.Tests
{
    using System;
    using System.IO;
    using System.Xml.Serialization;
    using Microsoft.Ccr.Core;
    using Microsoft.Dss.Core;
    using Microsoft.Dss.ServiceModel.Dssp;
    using Microsoft.Dss.Services.Constructor;
    using W3C.Soap;
    using Xunit;

    public class ContractTests
    {
        [Fact]
        public void ServiceModelSummarizesThisContract()
        {
            // Assert.Single fails unless ServiceModel yields exactly one summary.
            Assert.Equal(Contract.Identifier, Assert.Single(Contract.ServiceModel()).Contract);
        }

        [Fact]
        public void CreateServicePostsCreateWithPartners()
        {
            ConstructorPort port = new ConstructorPort();
            PartnerType[] partners = { new PartnerType(), new PartnerType() };
            DsspResponsePort<CreateResponse> response = Contract.CreateService(port, partners);
            Assert.True(port.Test(out Create create));
            Assert.Equal(Contract.Identifier, create.Body.Contract);
            // Equal compares the list's elements with the array's, in order.
            Assert.Equal(partners, create.Body.PartnerList);
            // Clearing the array slot afterwards must leave the sent list intact, so the list
            // cannot share storage with the caller's array.
            partners[0] = null;
            Assert.NotNull(create.Body.PartnerList[0]);
            // The caller must hold the same port object the service replies on; a copy would never
            // receive the reply.
            Assert.Same(create.ResponsePort, response);

            // With no partners given, PartnerList stays null rather than becoming an empty list.
            Contract.CreateService(port);
            Assert.True(port.Test(out create));
            Assert.Null(create.Body.PartnerList);
        }
    }

    public class StateTests
    {
        /// <summary>
        /// xUnit builds a new instance of the class for each test, so every test starts from this
        /// state with Log true and LogFile "run.log".
        /// </summary>
        private readonly SimpleDashboardState _state = new SimpleDashboardState { Log = true, LogFile = "run.log" };

        /// <summary>
        /// Exists only as an IDssSerializable of another type, for CopyTo to reject.
        /// </summary>
        private class OtherSerializable : IDssSerializable
        {
            public void CopyTo(IDssSerializable target) { }
            public void Serialize(BinaryWriter writer) { }
            public object Deserialize(BinaryReader reader) { return this; }
        }

        [Fact]
        public void CopyToAndCloneCopyBothFields()
        {
            SimpleDashboardState copy = new SimpleDashboardState();
            _state.CopyTo(copy);
            SimpleDashboardState clone = (SimpleDashboardState)_state.Clone();
            // Clone must return a new object, not the original.
            Assert.NotSame(_state, clone);
            foreach (SimpleDashboardState target in new[] { copy, clone })
            {
                Assert.True(target.Log);
                Assert.Equal("run.log", target.LogFile);
            }
        }

        [Fact]
        public void CopyToRejectsOtherTypesAndNull()
        {
            Assert.Throws<ArgumentException>(() => _state.CopyTo(new OtherSerializable()));
            // A null target is rejected with the same exception type as a target of the wrong
            // type.
            Assert.Throws<ArgumentException>(() => _state.CopyTo(null));
        }

        /// <summary>
        /// Writes the state to memory and reads it back into a fresh instance through Deserialize.
        /// </summary>
        private static SimpleDashboardState RoundTrip(SimpleDashboardState state)
        {
            MemoryStream stream = new MemoryStream();
            state.Serialize(new BinaryWriter(stream));
            // Rewinds the stream to its start; without this the reader would begin at the end of
            // the written data.
            stream.Position = 0;
            return (SimpleDashboardState)new SimpleDashboardState().Deserialize(new BinaryReader(stream));
        }

        [Fact]
        public void BinaryRoundTripKeepsFieldsAndNull()
        {
            SimpleDashboardState back = RoundTrip(_state);
            Assert.True(back.Log);
            Assert.Equal("run.log", back.LogFile);
            // A null LogFile must come back as null, not as an empty string.
            Assert.Null(RoundTrip(new SimpleDashboardState { Log = true }).LogFile);
        }

        [Fact]
        public void XmlUsesTheContractNamespace()
        {
            XmlSerializer serializer = new XmlSerializer(typeof(SimpleDashboardState));
            StringWriter writer = new StringWriter();
            serializer.Serialize(writer, _state);
            string xml = writer.ToString();
            Assert.Contains("<SimpleDashboardState", xml);
            // The root element's default namespace must equal the contract identifier.
            Assert.Contains("xmlns=\"" + Contract.Identifier + "\"", xml);
            SimpleDashboardState back = (SimpleDashboardState)serializer.Deserialize(new StringReader(xml));
            Assert.True(back.Log);
            Assert.Equal("run.log", back.LogFile);
        }
    }

    public class OperationsTests
    {
        private readonly SimpleDashboardOperations _port = new SimpleDashboardOperations();

        [Fact]
        public void GetReturnsTheStateTheServicePosts()
        {
            PortSet<SimpleDashboardState, Fault> response = _port.Get();
            // Get was called with no body, yet the operation must still carry one.
            Assert.True(_port.P2.Test(out Get get));
            Assert.NotNull(get.Body);
            SimpleDashboardState state = new SimpleDashboardState { LogFile = "run.log" };
            get.ResponsePort.Post(state);
            Assert.True(response.P0.Test(out SimpleDashboardState received));
            // The state the service posts reaches the caller as the same object, not a copy.
            Assert.Same(state, received);
        }

        [Fact]
        public void ReplaceCarriesTheStateOrADefault()
        {
            SimpleDashboardState state = new SimpleDashboardState { Log = true };
            PortSet<DefaultReplaceResponseType, Fault> response = _port.Replace(state);
            Assert.True(_port.P3.Test(out Replace replace));
            Assert.Same(state, replace.Body);
            Assert.Same(replace.ResponsePort, response);

            // Calling with no argument and calling with null must both send a default state.
            _port.Replace();
            _port.Replace(null);
            // Takes both queued operations in the order they were posted.
            for (int i = 0; i < 2; i++)
            {
                Assert.True(_port.P3.Test(out replace));
                Assert.False(replace.Body.Log);
                Assert.Null(replace.Body.LogFile);
            }
        }

        [Fact]
        public void LookupAndDropCarryTheirBodyOrADefault()
        {
            LookupRequestType lookupBody = new LookupRequestType();
            PortSet<LookupResponse, Fault> lookupResponse = _port.DsspDefaultLookup(lookupBody);
            Assert.True(_port.P0.Test(out DsspDefaultLookup lookup));
            Assert.Same(lookupBody, lookup.Body);
            Assert.Same(lookup.ResponsePort, lookupResponse);
            // A null body is replaced by a new default body rather than sent as null.
            _port.DsspDefaultLookup(null);
            Assert.True(_port.P0.Test(out lookup));
            Assert.NotNull(lookup.Body);

            DropRequestType dropBody = new DropRequestType();
            PortSet<DefaultDropResponseType, Fault> dropResponse = _port.DsspDefaultDrop(dropBody);
            Assert.True(_port.P1.Test(out DsspDefaultDrop drop));
            Assert.Same(dropBody, drop.Body);
            Assert.Same(drop.ResponsePort, dropResponse);
            // Drop handles a null body the same way as lookup.
            _port.DsspDefaultDrop(null);
            Assert.True(_port.P1.Test(out drop));
            Assert.NotNull(drop.Body);
        }
    }
}
