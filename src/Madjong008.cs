using UnityEngine;

/// <summary>
/// основной компонент того, о чем идет речь в этом файле, контролирует кол-во хитов и сравнение
/// </summary>
public class Madjong008 : MonoBehaviour
{
	/// <summary>
	/// Holds the first open tile until a second one arrives; secondObj keeps the second for the
	/// delayed removal.
	/// </summary>
	private GameObject firstObj;
	private GameObject secondObj;
	/// <summary>
	/// Number of pairs still to find; the exit opens when it reaches zero.
	/// </summary>
	public int chipCoupleCount  = 1;
    public AudioSource audioSucces;
	void Start()
	{

	}

	// Update is called once per frame
	void Update()
	{

	}
	/// <summary>
	/// устанавливает выбранный объект по очереди,при установке второго запускает сравнение
	/// </summary>
	public void setObject(GameObject obj)
	{
		if(firstObj == null)
		{
			this.firstObj = obj;
		}
		else
		{
			secondObj = obj;
			// Equal types and two different tiles make a match; tapping the same tile twice never
			// counts.
			if(firstObj.GetComponent<Chip008>().tipe == obj.GetComponent<Chip008>().tipe && firstObj != obj)
			{
				this.audioSucces.Play();
				this.firstObj.GetComponent<Chip008>().removeObj();
				// The second tile is removed 0.1s after the first, read from secondObj then.
				this.Invoke("removeSecomdObj",0.1f);
				this.firstObj = null;
				this.chipCoupleCount--;
				if(this.chipCoupleCount <= 0)
				{
                    
					GameObject.Find("Exit").GetComponent<Exit>().openDelayed_1();
				}
			}
			else
			{
				// On a mismatch both tiles flip back and the next tap starts a new pair.
				this.firstObj.GetComponent<Chip008>().hideChip();
				obj.GetComponent<Chip008>().hideChip();
				this.firstObj = null;
			}
		}
	}
	
	private void removeSecomdObj()
	{
		this.secondObj.GetComponent<Chip008>().removeObj();
	}
}
