// Uses the proxy as a caller would; no service runs here, so the program plays the service's side
// itself, taking each operation off its port and answering on the operation's response port.
using System;
using System.Xml.Serialization;
using Microsoft.Ccr.Core;
using Microsoft.Dss.ServiceModel.Dssp;
using Microsoft.Dss.Services.Constructor;
using Microsoft.Dss.Services.ContractModel;
using Microsoft.Robotics.Services.SimpleDashboard.Proxy;
using W3C.Soap;

// Prints the contract of each summary that ServiceModel returns; the tests expect exactly one,
// carrying Contract.Identifier.
foreach (ServiceSummary summary in Contract.ServiceModel())
    Console.WriteLine("Contract: " + summary.Contract);

ConstructorPort constructor = new ConstructorPort();
// CreateService queues a Create on the constructor port and returns the very response port that
// Create carries, so a reply posted there comes back through created.
DsspResponsePort<CreateResponse> created = Contract.CreateService(constructor, new PartnerType());
// Takes the queued Create off the port, as the constructor service would.
constructor.Test(out Create create);
Console.WriteLine("Service: create " + create.Body.Contract + " with " + create.Body.PartnerList.Count + " partner(s)");
create.ResponsePort.Post(new CreateResponse());
// Prints true only because a reply was posted on the Create's response port above; Test on an
// empty port returns false.
Console.WriteLine("Created: " + created.P0.Test(out CreateResponse _));

SimpleDashboardOperations port = new SimpleDashboardOperations();
SimpleDashboardState state = new SimpleDashboardState();
PortSet<DefaultReplaceResponseType, Fault> replaced =
    port.Replace(args.Length > 0 ? new SimpleDashboardState { Log = true, LogFile = args[0] } : null);
// P3 is the port that carries Replace operations.
port.P3.Test(out Replace replace);
// Copies the sent Log and LogFile into the local state, which holds the service's state from here
// on.
replace.Body.CopyTo(state);
replace.ResponsePort.Post(new DefaultReplaceResponseType());
Console.WriteLine("Replaced: " + replaced.P0.Test(out DefaultReplaceResponseType _));

PortSet<SimpleDashboardState, Fault> got = port.Get();
port.P2.Test(out Get get);
// Answers with a clone, so the caller's copy is a separate object from the state kept here.
get.ResponsePort.Post((SimpleDashboardState)state.Clone());
got.P0.Test(out SimpleDashboardState copy);
Console.WriteLine("Log: " + copy.Log + ", LogFile: " + copy.LogFile);
new XmlSerializer(typeof(SimpleDashboardState)).Serialize(Console.Out, copy);
Console.WriteLine();

PortSet<LookupResponse, Fault> looked = port.DsspDefaultLookup();
port.P0.Test(out DsspDefaultLookup lookup);
lookup.ResponsePort.Post(new LookupResponse());
Console.WriteLine("Lookup answered: " + looked.P0.Test(out LookupResponse _));

PortSet<DefaultDropResponseType, Fault> dropped = port.DsspDefaultDrop();
port.P1.Test(out DsspDefaultDrop drop);
drop.ResponsePort.Post(new DefaultDropResponseType());
Console.WriteLine("Drop answered: " + dropped.P0.Test(out DefaultDropResponseType _));
