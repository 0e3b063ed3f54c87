using UnityEngine;
using System.Linq;

/// <summary>
/// The controller for the shark
/// </summary>
public class SharkController : NPCEnemy
{
    private EnemyBO shark;

    /// <summary>
    /// Gets called on awake and initializes all parameters
    /// </summary>
    void Awake()
    {
        initializeComponents();

        setParameters(2, 5);

        setAttackAttributes(3, 4);
        
        setComponents(10);
        // Stays idle until the player's detection sphere enters the trigger.
        isActive = false;

        shark = new EnemyBO();
        shark.enemyName = EnemyBO.Enemies.SHARK;
        // Records the pose at Awake, before any movement.
        shark.enemyPosition = NPCTransform.position;
        shark.enemyRotation = NPCTransform.rotation;
    }

    /// <summary>
    /// Gets called once when the game starts
    /// </summary>
    void Start()
    {
        getPlayer();
    }

    /// <summary>
    /// Gets called every time there is a physics update
    /// </summary>
    void FixedUpdate()
    {
    }

    void OnTriggerEnter(Collider obj)
    {
        if (obj.CompareTag("PlayerDetectionSphere"))
        {
            // A dead shark stays silent, but it is still activated and animated below.
            if (!npcHealth.getDeathStatus())
                SingeltonBase<SoundManager>.Instance.playAnimalSound(1);

            isActive = true;
            NPCAnim.turnOnAnimator();
        }


    }

    void OnTriggerExit(Collider obj)
    {
        // Only the detection sphere leaving deactivates the shark; other colliders are ignored.
        if (obj.CompareTag("PlayerDetectionSphere"))
        {
            isActive = false;
            NPCAnim.turnOffAnimator();
        }
    }

    /// <summary>
    /// Gets called from the health controller when the npc gets hit wiht an attack
    /// </summary>
    public override void getHit(int damage)
    {
    }
}
