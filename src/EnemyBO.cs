/*
 * Holds an enemy kind with a position and rotation, which start at origin and identity rotation.
 */
using UnityEngine;

public class EnemyBO
{

    public Enemies enemyName;


    public Vector3 enemyPosition;

    public Quaternion enemyRotation;

    public EnemyBO()
    {
        enemyPosition = Vector3.zero;
        enemyRotation = Quaternion.identity;
    }

    public enum Enemies
    {
        SHARK
    }


}
