using System;
using System.IO;
using Bravilio.ixreRio.BELRAVEL.Messaging;

// Reads a JSON request from the file named on the command line and prints what a caller of the
// library sends on: the service, the (possibly rewritten) service method and the message.
MiroNor miroNor = new MiroNor();
MessageInformation request = miroNor.convertJSONToMessageObject(File.ReadAllText(args[0]));
miroNor.createServiceMessage(request);
Console.WriteLine(miroNor.getServiceType(request.ServiceType));
Console.WriteLine(request.ServiceMethod);
// The File service puts a carriage return between a command's header and the file content; it
// is shown as a line break, so that a terminal does not print the content over the header.
Console.WriteLine(request.Message.Replace("\r", Environment.NewLine));
