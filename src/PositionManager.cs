using UnityEngine;

// Sits on the race's GameManager object, whose trigger is the start/finish line
public class PositionManager : MonoBehaviour {

	Communicator stats;
	GameObject[] racers;
	int[] lapsDone;
	int[] lastCrossing;
	int crossings;

	// Racer 0 is the player's car, the others are the AI cars
	void Start () {
		stats = Communicator.GetInstance ();
		GameManager manager = GetComponent<GameManager> ();
		racers = new GameObject[manager.aiCars.Length + 1];
		racers [0] = manager.cars [PlayerPrefs.GetInt ("SelectedCar", 0)];
		manager.aiCars.CopyTo (racers, 1);
		lapsDone = new int[racers.Length];
		lastCrossing = new int[racers.Length];
		stats.currentPositionRunTime = GetPlayerPosition ();
	}

	// A car crossed the line: one more lap done, unless it has finished already
	void OnTriggerEnter (Collider other) {
		int car = System.Array.IndexOf (racers, other.gameObject);
		if (car < 0 || lapsDone [car] == stats.totalLaps) {
			return;
		}
		lapsDone [car]++;
		lastCrossing [car] = ++crossings;
		stats.currentPositionRunTime = GetPlayerPosition ();
		if (car == 0 && lapsDone [0] < stats.totalLaps) {
			stats.currentLap = lapsDone [0] + 1;
		} else if (car == 0) {
			stats.timeTaken = Time.timeSinceLevelLoad - stats.startTime;
			stats.currentPositionInList = stats.currentPositionRunTime;
			stats.gameState = 3;
		}
	}

	// Cars with more laps, or as many laps but over the line first, are ahead of the player
	public int GetPlayerPosition () {
		int position = 1;
		for (int i = 1; i < racers.Length; i++) {
			if (lapsDone [i] > lapsDone [0] || (lapsDone [i] == lapsDone [0] && lastCrossing [i] < lastCrossing [0])) {
				position++;
			}
		}
		return position;
	}
}
