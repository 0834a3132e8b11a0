/*
 * Plays a 61-frame ink texture sequence as a panel clip texture, then shows and animates the
 * bottom function button once the last frame appears.
 */
using UnityEngine;

public class Mask : MonoBehaviour
{
	public UIPanel m_Panel;
	public Texture2D[] m_Sprites;
    public static bool bo=true;
	private int index;
	private int lastindex;
	private GameObject FuncBtn;
	public GameObject confirm;
	public float framesPerSecond = 30f;
	void Start()
	{
		m_Sprites = new Texture2D[61];
		for (int i = 0; i < 61; i++) {
			string j=string.Format("{0:D2}",i);
			m_Sprites[i]=Resources.Load("ink_CT_TD_000"+j, typeof(Texture2D)) as Texture2D;
		}
		FuncBtn = GameObject.Find ("bn_func_bottom").gameObject;
		FuncBtn.active=false;
	}
	void Update()
	{
		// The frame follows elapsed time: at 30 fps, Time.time 2.0 gives 60 % 61 = 60, the last
		// frame, and 2.5 gives 75 % 61 = 14.
		index = (int) (Time.time * framesPerSecond);
		index = index % m_Sprites.Length;
		lastindex = index - 1;
		if (index < 1 || index < lastindex)
						return;
		// bo is static, so once it turns false the sequence stops for every Mask instance.
		if (bo) {
				m_Panel.clipTexture =m_Sprites[index];
				if(index==60)
				{
					FuncBtn.active=true;
					FuncBtn.GetComponent<Animator>().SetBool("New Bool", true);
					Invoke("set",0.5f);
					bo=false;
				}
		}
	}
	void set(){
		FuncBtn.GetComponent<Animator>().SetBool("New Bool", false);
	}
}
