/*
 * Tracks a player's hit points and a death flag that only reduceHealth updates.
 */
using UnityEngine;

public class PlayerHealth
{
	private int currentHealth;
	private int totalhealth;

	private bool isDead;

	public PlayerHealth(int totalhealth)
	{
		this.totalhealth = totalhealth;
		this.currentHealth = this.totalhealth;
		this.isDead = false;
	}

	public int getTotalHealth()
	{
		return totalhealth;
	}

	public int getCurrentHealth()
	{
		return currentHealth;
	}

	public void setCurrentHealth(int health)
	{
		this.currentHealth = health;
	}
	
	public void reduceHealth(int healthDecrement)
	{
		// Damage can push health below zero: 3 minus 5 gives -2 and marks the player dead, and
		// after that further damage is ignored.
		if (currentHealth > 0) 
		{
			this.currentHealth -= healthDecrement;
			isDead = checkDeathStatus();
		}
	}
	
	public void regenerateHealth() 
	{
		// Heals one point per call, up to Constants.PLAYER_TOTAL_HEALTH rather than the
		// constructor's total.
		if (currentHealth < Constants.PLAYER_TOTAL_HEALTH) 
		{
			this.currentHealth = currentHealth + 1;
		}
	}

	public bool getDeathStatus()
	{
		return isDead;
	}
	
	private bool checkDeathStatus()
	{	
		if (currentHealth <= 0) 
		{
			return true;
		}
		return false;
	}
}
