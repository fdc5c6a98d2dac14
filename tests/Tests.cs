using DorsaLix;
using RaldaNo;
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
        Assert.Equal(["SRV01", "USER"], champs[1..3]);
        Assert.NotEqual(champs[0], cryptage.DecrypterChaine(manager.CreateApi("SRV01")).Split(';')[0]);
    }
}
