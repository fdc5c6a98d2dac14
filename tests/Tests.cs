/*
 * xUnit tests of CApiKey's error checking, CCryptage round trips, the fields of keys from
 * CApiKeysManager, and CEventController. In the network test the test itself acts as the server
 * through a TcpListener. That listener binds port 0, so the system picks a free port.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using DorsaLix;
using RaldaNo;
using TWS_Event;
using TWS_Security;
using Xunit;

public class Tests
{
    [Fact]
    public void ThrowIfErrorThrowsExactlyWhenKeyIsInvalid()
    {
        var key = new CApiKey();
        key.ThrowIfError();
        key.ErrorMessage = "clé inconnue";
        Assert.False(key.IsValid);
        Assert.Equal("clé inconnue", Assert.Throws<CTwsException>(key.ThrowIfError).Message);
        // A message of only whitespace counts as no error: IsValid stays true and ThrowIfError
        // does not throw.
        key.ErrorMessage = " \t";
        Assert.True(key.IsValid);
        key.ThrowIfError();
    }

    [Fact]
    public void CCryptageMakesRoundTripAndLeavesPlainTextAsItIs()
    {
        const string texte = "Évènement reçu à l'hôtel";
        var cryptage = new CCryptage("secret de test");
        string crypte = cryptage.EncrypterChaine(texte);
        Assert.NotEqual(texte, crypte);
        // Two encryptions of the same text differ because each one uses a new random IV.
        Assert.NotEqual(crypte, cryptage.EncrypterChaine(texte));
        Assert.Equal(texte, cryptage.DecrypterChaine(crypte));
        Assert.Equal(texte, cryptage.DecrypterChaineOuPas(crypte));
        Assert.Equal(texte, cryptage.DecrypterChaineOuPas(texte));
    }

    [Fact]
    public void CreateApiGivesANewEncryptedKeyForTheServer()
    {
        var cryptage = new CCryptage("secret de test");
        var manager = new CApiKeysManager(cryptage);
        string[] champs = cryptage.DecrypterChaine(manager.CreateApi("SRV01")).Split(';');
        // The decrypted key is guid;server;scope;timestamp, so fields 1 and 2 are SRV01 and USER.
        // The guid in field 0 changes on each call.
        Assert.Equal(["SRV01", "USER"], champs[1..3]);
        Assert.NotEqual(champs[0], cryptage.DecrypterChaine(manager.CreateApi("SRV01")).Split(';')[0]);
    }

    [Fact]
    public async Task CEventControllerSendsAndReceivesLines()
    {
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        var controller = new CEventController();
        controller.Init("127.0.0.1", ((IPEndPoint)listener.LocalEndpoint).Port);
        // Before Connect there is no client, so SendMessage returns false instead of throwing.
        Assert.False(controller.SendMessage("trop tôt"));
        var recu = new TaskCompletionSource<string>();
        controller.OnEvent += message => recu.TrySetResult(message);
        controller.Connect("6f1c");
        using TcpClient serveur = listener.AcceptTcpClient();
        var reader = new StreamReader(serveur.GetStream());
        // The first line the server reads is the handshake: TWS_CALLER from Init's default, then
        // the token.
        Assert.Equal("TWS_CALLER;6f1c", reader.ReadLine());
        Assert.True(controller.TcpIsConnected);
        Assert.True(controller.SendMessage("bonjour"));
        Assert.Equal("bonjour", reader.ReadLine());
        new StreamWriter(serveur.GetStream()) { AutoFlush = true }.WriteLine("événement");
        // The event is raised on the controller's reading thread, so the test awaits it with a
        // five-second limit.
        Assert.Equal("événement", await recu.Task.WaitAsync(TimeSpan.FromSeconds(5)));
    }
}
