/*
 * Pairs a cat list with the local time captured when the list constructor runs.
 */
using UnityEngine;
using System.Collections.Generic;

public class CatSerializer {

	public List<Cat> catData { get; set; }
	public System.DateTime appPauseTime { get; set; }

	public CatSerializer(){
	}

	public CatSerializer(List<Cat> cats){
		catData = cats;
		appPauseTime = System.DateTime.Now;
	}
}
