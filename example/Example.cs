/*
 * Runs each part of the library once. It round-trips a string through CCryptage and shows that
 * DecrypterChaineOuPas hands back text it cannot decrypt. It prints a fresh encrypted API key and
 * triggers CApiKey.ThrowIfError. It then connects a receiving and a sending CEventController to
 * the event server on localhost port 9000 and sends one line.
 */
#:project ../src/Backend.csproj
// Does each job of the library once; the stand-in event server must be running on port 9000.
using System;
using System.Threading;
using DorsaLix;
using RaldaNo;
using TWS_Event;
using TWS_Security;

// The secret is a new Guid on every run, so strings encrypted in one run cannot be decrypted in
// the next.
var cryptage = new CCryptage(Guid.NewGuid().ToString());
string crypte = cryptage.EncrypterChaine("Clé privée");
Console.WriteLine($"Crypté : {crypte}, décrypté : {cryptage.DecrypterChaine(crypte)}");
Console.WriteLine($"DecrypterChaineOuPas : {cryptage.DecrypterChaineOuPas("en clair")}");
Console.WriteLine($"Clé d'API : {new CApiKeysManager(cryptage).CreateApi("SRV01")}");

var key = new CApiKey { ErrorMessage = "Clé expirée" };
try
{
    key.ThrowIfError();
}
catch (CTwsException e)
{
    Console.WriteLine($"IsValid : {key.IsValid}, CTwsException : {e.Message}");
}

var recu = new ManualResetEventSlim();
var recepteur = new CEventController();
recepteur.Init("localhost");
recepteur.OnEvent += message =>
{
    Console.WriteLine($"OnEvent : {message}");
    recu.Set();
};
recepteur.Connect(Guid.NewGuid().ToString());
var emetteur = new CEventController();
emetteur.Init("localhost");
emetteur.Connect(Guid.NewGuid().ToString());
Thread.Sleep(500); // lets the stand-in register both clients
emetteur.SendMessage("Bonjour");
// Returns when the receiver gets a line or after five seconds, so the program ends even if nothing
// arrives.
recu.Wait(5000);
