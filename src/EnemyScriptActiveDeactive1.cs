/// <summary>
/// Hands an enemy from its patrol component to its AI component: Start disables the AI, and Update
/// swaps them once the player is near or a death animation plays.
/// </summary>
[System.Serializable]
public class EnemyScriptActiveDeactive1 : UnityEngine.MonoBehaviour {
    public PatrolBehavior2 patrolScript;
    public StaticEnemyAI AIscript;
    public UnityEngine.Transform player;
    public UnityEngine.Transform enemy;
    public int attackDistance;
    public EnemyScriptActiveDeactive1() => attackDistance = 20;
    public virtual void Start() => AIscript.enabled = false;
    public virtual void Dealyit() {
    }
    public virtual void Update() {
        // The distance check is strictly less than attackDistance, so at exactly 20 units the
        // enemy keeps patrolling.
        if (UnityEngine.Vector3.Distance(enemy.position, player.position) < attackDistance || animation.IsPlaying("Daying_on_belt") || animation.IsPlaying("Daying_on_back") || animation.IsPlaying("MG_Die_on_back") || animation.IsPlaying("MG_Die_on_belt")) {
            patrolScript.enabled = false;
            AIscript.enabled = true;
        }
    }
}
