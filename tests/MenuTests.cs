using UnityEngine;
using Xunit;

public class MenuTests : EngineTest
{
	[Fact]
	public void FirstLaunchStoresInputModeAndLoadsTitle()
	{
		Make<Init>("Init");
		Host.RunFrame();
		Assert.Equal(1, PlayerPrefs.GetInt("InputMode"));
		Assert.Equal("Title", Application.loadedLevelName);
	}

	[Fact]
	public void TitleFreeButtonLoadsMain()
	{
		Button("free", 0.5f, 0.5f, typeof(BtnTitleFree));
		Click(FindButton("free"));
		Assert.Equal("Main", Application.loadedLevelName);
	}

	private static IdlButton FindButton(string name)
	{
		return GameObject.Find(name).GetComponent<IdlButton>();
	}
}
