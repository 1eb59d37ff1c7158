/// <summary>
/// Spawns the player's chosen car at this object's position. Awake hides this object's own sprite,
/// reads the "Coche" preference (1 to 7) and instantiates the matching PackCoche prefab from
/// Resources. Start then finds the spawned car by the name "COCHE" and flips it when Derecha is
/// false.
/// </summary>
[System.Serializable]
public class CreaCoches : UnityEngine.MonoBehaviour
{

	private int CocheACrear;

	private UnityEngine.GameObject Coche;

	public bool Derecha;

	public UnityEngine.GameObject CocheB;

	public UnityEngine.GameObject RuedaDel;

	public UnityEngine.GameObject RuedaTras;

	public CreaCoches()
	{
	}

	public virtual void Awake()
	{
		this.GetComponent<UnityEngine.SpriteRenderer>().sprite = null;
		this.CocheACrear = UnityEngine.PlayerPrefs.GetInt("Coche");
		if (this.CocheACrear == 1)
		{
			this.Coche = UnityEngine.Resources.Load("Coche1/PackCoche") as UnityEngine.GameObject;
		}
		if (this.CocheACrear == 2)
		{
			this.Coche = UnityEngine.Resources.Load("Coche2/PackCoche") as UnityEngine.GameObject;
		}
		if (this.CocheACrear == 3)
		{
			this.Coche = UnityEngine.Resources.Load("Coche3/PackCoche") as UnityEngine.GameObject;
		}
		if (this.CocheACrear == 4)
		{
			this.Coche = UnityEngine.Resources.Load("Coche4/PackCoche") as UnityEngine.GameObject;
		}
		if (this.CocheACrear == 5)
		{
			this.Coche = UnityEngine.Resources.Load("Coche5/PackCoche") as UnityEngine.GameObject;
		}
		if (this.CocheACrear == 6)
		{
			this.Coche = UnityEngine.Resources.Load("Coche6/PackCoche") as UnityEngine.GameObject;
		}
		if (this.CocheACrear == 7)
		{
			this.Coche = UnityEngine.Resources.Load("Coche7/PackCoche") as UnityEngine.GameObject;
		}
		// The car is spawned at this object's position with no rotation.
		UnityEngine.Object.Instantiate(this.Coche, this.transform.position, UnityEngine.Quaternion.identity);
	}

	public virtual System.Collections.IEnumerator Start()
	{
		// The car's Change uses references that CocheScript fills in during its own Start, so this
		// wait lets that run first.
		yield return new UnityEngine.WaitForSeconds(0.1f);
		this.CocheB = UnityEngine.GameObject.Find("COCHE");
		if (this.Derecha == false)
		{
			this.CocheB.GetComponent<CocheScript>().Change();
		}
		yield break;
	}

	public virtual void Update()
	{
	}
}
