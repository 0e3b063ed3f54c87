/*
 * Respawns enemies after a delay: a saved enemy's name, position and rotation are queued, and ten
 * seconds later one queued entry is dequeued and, if it is a shark, the shark prefab is
 * instantiated there.
 */
using UnityEngine;
using System.Collections.Generic;

public class SpawnManager : MonoBehaviour {
	
	public GameObject shark;
	
	Queue<EnemyBO> enemySpawnPool;
	
	EnemyBO tempEnemyObject;
	
	//Spawning related variables
	int enemySpawnInterval;
	float enemySpawnTimeStamp;

	// Use this for initialization
	void Awake () {

		enemySpawnPool = new Queue<EnemyBO> ();
		tempEnemyObject = new EnemyBO ();
		enemySpawnTimeStamp = Time.time;
		enemySpawnInterval = 10;
	
	}
	
	void enemySpawnCheck(){
		
		if(enemySpawnPool.Count > 0){
			spawnEnemy(enemySpawnPool.Dequeue());
		}
	}
	
	public void saveEnemyTransform(EnemyBO enemy){
		
		tempEnemyObject.enemyName = enemy.enemyName;
		tempEnemyObject.enemyPosition = enemy.enemyPosition;
		tempEnemyObject.enemyRotation = enemy.enemyRotation;
		enemySpawnPool.Enqueue (tempEnemyObject);
		// Each save schedules one delayed check, so queue entries and checks pair one to one.
		Invoke ("enemySpawnCheck", enemySpawnInterval);
	}
	
	void spawnEnemy(EnemyBO enemy){
		
		if(enemy.enemyName.Equals(EnemyBO.Enemies.SHARK)){
			Instantiate(shark,enemy.enemyPosition,enemy.enemyRotation);
		}
		
	}
}
