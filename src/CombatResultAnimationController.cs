using UnityEngine;

public class CombatResultAnimationController : MonoBehaviour
{
	public UISpriteAnimationMultiAtlas Ani1;//播放的动画
	public UISpriteAnimationMultiAtlas Ani2;//播放结束 终态动画
	public TweenAlpha waveAni;//爆炸粒子光效
	
	/// <summary>
	/// Guards Init so the onFinished handler is added to Ani1 only once, even though both Awake and
	/// PlayCombatResultWin call it.
	/// </summary>
	bool isInit = false;
	private void Awake()
	{
		Init();
	}
	void Init()
	{
		if(isInit)
			return;
		
		isInit = true;
		Ani1.gameObject.SetActive(false); 
		Ani2.gameObject.SetActive(false); 
		waveAni.gameObject.SetActive(false);
		
		//动画1结束后 开启动画2
		EventDelegate.Add(Ani1.onFinished, delegate()
        {
			// Runs when Ani1 finishes, so Ani2 shows only after the first animation ends.
			Ani2.gameObject.SetActive(true);
			Ani2.ResetToBeginning();
		});
	}
	
	public void PlayCombatResultWin()
	{
		// Play may run before Awake while the object is inactive.
		Init();
		gameObject.SetActive(true);
		Ani1.gameObject.SetActive(true);
		Ani1.ResetToBeginning();
		
		// Hides Ani2 left over from a previous play.
		Ani2.gameObject.SetActive(false);
		//爆光效果 不受动画影响 单独执行
		waveAni.gameObject.SetActive(true);
		waveAni.ResetToBeginning();
		waveAni.PlayForward();
	}
}
