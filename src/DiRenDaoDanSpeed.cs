/*
 * Moves a missile straight down at moveSpeed times GameManager.speedUp unless the game is over. It
 * plays its sound once per enable on first reaching y 2.6, and turns off its Noise component when
 * it touches the player.
 */
using UnityEngine;

public class DiRenDaoDanSpeed : MonoBehaviour 
{
	private Transform myTransform;
	public float moveSpeed;
	private bool isTest;
	private Noise s_noise;
	void Awake()
	{
		myTransform = transform;
		s_noise = GetComponent<Noise>();
	}
	
	void Start () 
	{
		
	}

	void Update () 
	{
		if (!GameManager.isGameOver)
		{
			myTransform.Translate(0, -moveSpeed * Time.deltaTime * GameManager.speedUp, 0);
		}
		if (myTransform.position.y <= 2.6f && isTest)
		{
			GetComponent<AudioSource>().Play();
			isTest = false;
		}
	}
	void OnEnable()
	{
		isTest = true;
	}
	void OnTriggerEnter(Collider other)
	{
		if (other.CompareTag("Player"))
		{
			s_noise.enabled = false;
		}
	}
}
