using UnityEngine;

/// <summary>
/// The new player's guide to the rules: its pages (the children of Bg/Pages) are shown one at a
/// time with Next; after the last page, or on Skip or the back key, the guide counts as learnt
/// (GuideViewEvent.PushGuideProgressViewEvent to GuideMediator) and the hall comes back.
/// </summary>
public class GuideView : EventViewSceneBase
{
	public static GuideView Instance;
	private Transform Pages;
	private int page;

	public override string SceneName { get { return "ScenePrefab/GuideScene"; } }

	public override void OnEscapeKeyBack()
	{
		Finish();
	}

	void Awake()
	{
		Instance = this;
		Pages = transform.Find("Bg/Pages");
		EventDelegate.Set(transform.Find("Bg/Next").GetComponent<UIButton>().onClick, NextPage);
		EventDelegate.Set(transform.Find("Bg/Skip").GetComponent<UIButton>().onClick, Finish);
	}

	void Start()
	{
		ShowPage(0);
	}

	void ShowPage(int index)
	{
		page = index;
		for (int i = 0; i < Pages.childCount; i++)
		{
			Pages.GetChild(i).gameObject.SetActive(i == index);
		}
	}

	public void NextPage()
	{
		if (page + 1 < Pages.childCount)
		{
			ShowPage(page + 1);
		}
		else
		{
			Finish();
		}
	}

	public void Finish()
	{
		dispatcher.Dispatch(GuideViewEvent.PushGuideProgressViewEvent);
		SceneManager.Instance.CreatScene("ScenePrefab/MainScene");
	}

	void OnDestroy()
	{
		if (Instance == this)
		{
			Instance = null;
		}
	}
}
