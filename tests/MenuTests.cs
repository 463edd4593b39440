using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class MenuTests : GameTest
{
    [Fact]
    public void FirstLaunchStoresTheDefaultsOnce()
    {
        SceneManager.AddScene("defaults", () => new GameObject("defult").AddComponent<defult>());
        Application.LoadLevel("defaults");
        Frames(2);
        Assert.Equal(10, PlayerPrefs.GetFloat("money"));
        Assert.Equal(1, PlayerPrefs.GetFloat("couldnum"));
        Assert.Equal(1, PlayerPrefs.GetFloat("shuriquennum"));
        Assert.Equal(1, PlayerPrefs.GetFloat("musique"));
        Assert.Equal(1, PlayerPrefs.GetFloat("son"));
        Assert.Equal(1, PlayerPrefs.GetFloat("showorhide"));

        PlayerPrefs.SetFloat("money", 3);
        Application.LoadLevel("defaults");
        Frames(2);
        Assert.Equal(3, PlayerPrefs.GetFloat("money"));
    }
}
