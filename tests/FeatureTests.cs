/*
 * Checks the Feature<T> registry using two small features that count their Logout calls. A feature
 * reached through Instance is made once as a child of FeatureManager, named after its type and
 * listed in its features, and FeatureManager.Logout reaches each listed feature. A feature
 * component already in the scene is returned as it is and left out of that list.
 */
using UnityEngine;
using Xunit;

public class FeatureTests : EngineTest
{
    public class ChatFeature : Feature<ChatFeature>
    {
        public int logouts;
        public override void Init() { }
        public override void Logout() { logouts++; }
    }

    public class BankFeature : Feature<BankFeature>
    {
        public int logouts;
        public override void Init() { }
        public override void Logout() { logouts++; }
    }

    [Fact]
    public void FeatureIsMadeOnceUnderTheManagerAndHearsLogout()
    {
        var chat = ChatFeature.Instance;
        Assert.Same(chat, FeatureManager.Feature<ChatFeature>());
        Assert.Same(FeatureManager.Instance.transform, chat.transform.parent);
        Assert.Equal("ChatFeature", chat.gameObject.name);
        var bank = BankFeature.Instance;
        Assert.Equal(2, FeatureManager.Instance.features.Count);

        FeatureManager.Instance.Logout();
        Assert.Equal(1, chat.logouts);
        Assert.Equal(1, bank.logouts);
    }

    [Fact]
    public void FeatureAlreadyInTheSceneIsReturnedAndNotRegistered()
    {
        var placed = new GameObject("placed").AddComponent<ChatFeature>();
        Assert.Same(placed, FeatureManager.Feature<ChatFeature>());
        Assert.Empty(FeatureManager.Instance.features);
    }
}
