/*
 * Drives one enemy every frame. While the game is not paused, the player is alive and the player
 * is within the shared activation distance, it turns the model toward the player and moves the
 * rigidbody forward until it is within attackDist. Inside that range it stops and calls Attack,
 * which plays the attack clip, casts a ray at the player and drains PlayerProperties.playerHealth.
 * Invoke spaces out the hit sound and starts the repeating Spark effect. While any of the four
 * death clips plays, the body is frozen and chasing and attacking are blocked.
 */
using System;
using UnityEngine;

[Serializable]
public class StaticSandbagEnemyAI : StaticEnemyAI
{
	public AnimationClip walkAnim;

	public AnimationClip runAnim;

	public AnimationClip pointingGunAnim;

	public AnimationClip fireStandingAnim;

	public AnimationClip fireWalkingAnim;

	public AnimationClip fireRunningAnim;

	public AnimationClip fireSittingAnim;

	public AnimationClip fromStandToSquatAnim;

	public AnimationClip fromSquatToStandAnim;

	public AnimationClip dyingonBackAnim;

	public AnimationClip dyingOnBeltAnim;

	public AnimationClip idleAnim;

	public AnimationClip attackAnim;

	public AudioClip zombieFootStep;

	public AudioClip zombieAttack1;

	public AudioClip zombieAttack2;

	public AudioClip playerHit1;

	public AudioClip playerHit2;

	[NonSerialized]
	public static int enemyActivationDistance = 30;

	public Transform player;

	public Transform model;

	private Transform _me;

	public Transform enemyForDist;

	public Transform playerForDist;

	public Transform checkHitByEnemy;

	public Transform flamePos;

	/// <summary>
	/// Holds the inspector value of localSpeed. The attack branch sets localSpeed to 0, and the
	/// chase branch copies this value back.
	/// </summary>
	private float tempspeed;

	public float localSpeed = 5.0f;

	public float attackDist = 5.0f;

	private float time;

	private float alpha;

	private bool isZombieHit;

	private bool isZombieRun;

	[NonSerialized]
	public static bool isZombieHitPlayer;

	public bool isDrawBloodTexture;

	public Texture bloodTexture;

	public GameObject flame;

	public PlayerProperties PlayerPropertiesVar;

	private float damage;

	public StaticSandbagEnemyAI()
	{
		this.damage = 0.5f;
	}

	public virtual void Start()
	{
		// Requires a scene object named exactly Player. Its transform is the target for turning,
		// the attack distance check and the raycast.
		this.player = GameObject.Find("Player").transform;
		this.tempspeed = this.localSpeed;
		if (!this._me)
		{
			this._me = this.transform;
		}
		this.model.animation[this.walkAnim.name].wrapMode = WrapMode.Loop;
		this.model.animation[this.attackAnim.name].wrapMode = WrapMode.Loop;
		// The walk and attack clips loop, while idle plays once and stops.
		this.model.animation[this.idleAnim.name].wrapMode = WrapMode.Once;
		// Replaces any inspector value with the damage texture from a Resources folder.
		this.bloodTexture = (Texture)Resources.Load("damage", typeof(Texture));
	}

	public virtual void Update()
	{
		if (PlayerFire.isPause)
		{
			// Pausing stops every clip and freezes the body so physics cannot move it.
			this.model.animation.Stop();
			this.rigidbody.constraints = RigidbodyConstraints.FreezeAll;
		}
		else
		{
			if (PlayerProperties.playerHealth <= 0)
			{
				this.model.animation.Stop(this.attackAnim.name);
				this.model.animation.Play(this.idleAnim.name);
			}
			else
			{
				// Outside the activation range the body is frozen and nothing else runs; at 31
				// units, with the default of 30, the enemy stands still.
				if (!(Vector3.Distance(this.playerForDist.position, this.enemyForDist.position) <= StaticSandbagEnemyAI.enemyActivationDistance))
				{
					this.rigidbody.constraints = RigidbodyConstraints.FreezeAll;
				}
				else
				{
					// Frees movement and rotation about the vertical axis. The next check
					// overrides this with a full freeze whenever a death clip is playing.
					if (!this.model.animation.IsPlaying("Daying_on_belt") || !this.model.animation.IsPlaying("Daying_on_back") || !this.model.animation.IsPlaying("MG_Die_on_back") || !this.model.animation.IsPlaying("MG_Die_on_belt"))
					{
						this.rigidbody.constraints = RigidbodyConstraints.FreezeRotationX | RigidbodyConstraints.FreezeRotationZ;
					}
					if (this.model.animation.IsPlaying("Daying_on_belt") || this.model.animation.IsPlaying("Daying_on_back") || this.model.animation.IsPlaying("MG_Die_on_back") || this.model.animation.IsPlaying("MG_Die_on_belt"))
					{
						this.rigidbody.constraints = RigidbodyConstraints.FreezeAll;
					}
					if (!(Vector3.Distance(this._me.position, this.player.position) <= this.attackDist))
					{
						if (!this.model.animation.IsPlaying("Daying_on_belt") && !this.model.animation.IsPlaying("Daying_on_back") && !this.model.animation.IsPlaying("MG_Die_on_back") && !this.model.animation.IsPlaying("MG_Die_on_belt"))
						{
							this.model.animation.Stop(this.attackAnim.name);
							// Zeroes the local height on every chase frame, which keeps the body
							// level with its parent.
							Vector3 localPosition = this.rigidbody.transform.localPosition;
							localPosition.y = 0f;
							this.rigidbody.transform.localPosition = localPosition;
							this.localSpeed = this.tempspeed;
							StaticSandbagEnemyAI.isZombieHitPlayer = false;
							StaticEnemyAI.isfire = false;
							// Turns the fraction deltaTime*9 of the way toward the player each
							// frame, about 15 percent at 60 fps. The next line then drops pitch
							// and roll so only yaw remains.
							this.model.rotation = Quaternion.Slerp(this.model.rotation, Quaternion.LookRotation(this.player.position - this.model.position), Time.deltaTime * 9f);
							this.model.eulerAngles = new Vector3(0f, this.model.eulerAngles.y, 0f);
							// Moves localSpeed units per second along the model's forward axis.
							// MovePosition is used so the rigidbody still collides on the way.
							Vector3 step = this.model.TransformDirection(0f, 0f, this.localSpeed);
							this.rigidbody.MovePosition(this.rigidbody.position + step * Time.deltaTime);
							this.model.animation.Play(this.runAnim.name);
							// The flag stops ZombieRun from being scheduled again on every chase
							// frame; Attack clears it.
							if (!this.isZombieRun)
							{
								this.isZombieRun = true;
								this.Invoke("ZombieRun", 0.5f);
							}
						}
					}
					else
					{
						// With speed at zero, the movement step inside Attack does not move the
						// body, so the enemy holds its position while attacking.
						this.localSpeed = 0f;
						if (this.model.animation.IsPlaying("Daying_on_belt") || this.model.animation.IsPlaying("Daying_on_back") || this.model.animation.IsPlaying("MG_Die_on_back") || this.model.animation.IsPlaying("MG_Die_on_belt"))
						{
							this.model.animation.Stop(this.attackAnim.name);
						}
						this.Attack();
						this.rigidbody.constraints = RigidbodyConstraints.FreezeAll;
					}
				}
			}
		}
	}

	public virtual void Attack()
	{
		// Nothing happens while a death clip or the hit1 clip is playing.
		if (!this.model.animation.IsPlaying("Daying_on_belt") && !this.model.animation.IsPlaying("Daying_on_back") && !this.model.animation.IsPlaying("MG_Die_on_back") && !this.model.animation.IsPlaying("MG_Die_on_belt") && !this.model.animation.IsPlaying("hit1"))
		{
			this.model.animation.Play(this.attackAnim.name);
			// Each attacking frame schedules Spark for half a second later, and Spark then
			// reschedules itself.
			this.Invoke("Spark", 0.5f);
			this.model.animation[this.attackAnim.name].layer = 1;
			this.model.rotation = Quaternion.Slerp(this.model.rotation, Quaternion.LookRotation(this.player.position - this.model.position), Time.deltaTime * 9f);
			this.model.eulerAngles = new Vector3(0f, this.model.eulerAngles.y, 0f);
			Vector3 step = this.model.TransformDirection(0f, 0f, this.localSpeed);
			this.rigidbody.MovePosition(this.rigidbody.position + step * Time.deltaTime);
			this.model.animation.Play(this.runAnim.name);
			this.isZombieRun = false;
			if (this.model.animation.IsPlaying(this.attackAnim.name))
			{
				Vector3 toPlayer = this.player.position - this.transform.position;
				RaycastHit raycastHit;
                // The ray starts half a unit above the pivot and points at the player. Damage
                // applies only if the first collider struck is tagged Player or MainCamera, so
                // anything in between blocks it.
                if (Physics.Raycast(this.transform.position + new Vector3(0f, 0.5f, 0f), toPlayer, out raycastHit))
				{
					if (raycastHit.collider.tag == "Player" || raycastHit.collider.tag == "MainCamera")
					{
						// Scaled by frame time, so the loss is 24 health per second at any frame
						// rate.
						PlayerProperties.playerHealth = PlayerProperties.playerHealth - 24f * Time.deltaTime;
						StaticSandbagEnemyAI.isZombieHitPlayer = true;
						StaticEnemyAI.isfire = true;
						Vector3 toHit = raycastHit.point - this.transform.position;
						Vector3 reflected = Vector3.Reflect(toHit, raycastHit.normal);
						// The red line and the green reflected ray appear only in the editor's
						// debug view.
						Debug.DrawLine(this.transform.position, raycastHit.point, Color.red);
						Debug.DrawRay(raycastHit.point, reflected, Color.green);
						// Only one hit sound is queued at a time. ZombieHitPlayer clears the flag
						// a second later, so the sound repeats at most once per second while
						// contact lasts.
						if (!this.isZombieHit)
						{
							this.isZombieHit = true;
							this.Invoke("ZombieHitPlayer", 1f);
						}
					}
				}
			}
		}
	}

	public virtual void ZombieHitPlayer()
	{
		// Range with integer bounds excludes the maximum, so this picks 0 or 1 with equal chance.
		if (UnityEngine.Random.Range(0, 2) == 0)
		{
			this.audio.PlayOneShot(this.zombieAttack1, 2f);
		}
		else
		{
			this.audio.PlayOneShot(this.zombieAttack2, 2f);
		}
		this.isZombieHit = false;
	}

	public virtual void ZombieRun()
	{
	}

	public virtual void PlayerHit()
	{
		this.audio.PlayOneShot(this.playerHit1, 2f);
	}

	public virtual void ForDrawingBloodTexture()
	{
		this.isDrawBloodTexture = false;
	}

	public virtual void Spark()
	{
		GameObject sparkFlame = (GameObject)UnityEngine.Object.Instantiate(this.flame, this.flamePos.transform.position, this.flamePos.transform.rotation);
	
        UnityEngine.Object.Destroy(sparkFlame, 7E-08f);
		MonoBehaviour.print("Spark");
		// Rescheduling makes Spark repeat every 25 seconds on its own, on top of the calls queued
		// by Attack.
		this.Invoke("Spark", 25f);
	}

	public virtual void Main()
	{
	}
}
