using UnityEngine;

public class Communicator {

	static Communicator instance;
	public int totalNumberOfCars;
	public int controlSettings;
	public int totalLaps;
	public int currentLap = 1;
	public int currentPositionRunTime;
	public int currentPositionInList;
	public int gameState;
	public float timeTaken;
	public float startTime;

	// One shared instance for the menu and the race
	public static Communicator GetInstance () {
		if (instance == null) {
			instance = new Communicator ();
		}
		return instance;
	}

	// The next GetInstance starts with fresh stats
	public void DestroyInstance () {
		instance = null;
	}
}
