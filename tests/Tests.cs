using DorsaLix;
using RaldaNo;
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
}
