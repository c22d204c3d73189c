// Stand-in for the game: weapons in use. Melee swings, guns fire bullets, bullets hit.
using UnityEngine;

public class Melee : PlayfieldObject
{
    public Agent agent;
    public MeleeContainerAnim meleeContainerAnim = new MeleeContainerAnim();

    public void Awake()
    {
        isMelee = true;
        playfieldObjectMelee = this;
    }

    /// <summary>A swing at the game's pace: the animation speed starts at 1 each swing.</summary>
    public void Attack(bool specialAbility)
    {
        meleeContainerAnim.speed = 1f;
    }
}

public class Gun : MonoBehaviour
{
    public Agent agent;

    public Bullet spawnBullet(bulletStatus bulletType, InvItem myItem, int bulletNetID)
    {
        Bullet bullet = agent.gc.spawnerMain.SpawnBullet(agent.tr.position, bulletType, agent);
        bullet.movement.RotateToAngle(agent.curAngle);
        return bullet;
    }

    /// <summary>The gun fires one bullet of its kind.</summary>
    public void Shoot(bool specialAbility, bool silenced, bool rubber, int bulletNetID, string bulletStatusEffect)
    {
        spawnBullet(bulletStatus.Normal, agent.inventory.equippedWeapon, bulletNetID);
    }
}

public class Bullet : PlayfieldObject
{
    public Agent agent;
    public bulletStatus bulletType;
    public int damage;
    public float speed;
    public string statusEffect;
    public Movement movement;

    /// <summary>The ray the bullet casts meets the object; no physics here, so nothing follows.</summary>
    public void RayHit(PlayfieldObject myObject)
    {
    }
}
