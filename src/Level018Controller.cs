/*
 * Runs a four-by-four line game in which black moves arrive from elsewhere and this controller
 * plays white. The sixteen counters are indexed row by row, and ten lines count as a win: four
 * rows, four columns and the two diagonals. deactivateAll locks the board and schedules ShowWhite
 * a second later. ShowWhite blocks any line where black holds three cells and the fourth is empty,
 * otherwise places white at random, then re-enables input. A white line or a full board starts the
 * restartLevel, resetLevel, showDesk chain, while a black line sets finish, which stops further
 * white moves and opens the exit.
 */
using UnityEngine;

public class Level018Controller : MonoBehaviour {

	/// <summary>
	/// Must hold exactly 16 counters in row-major order, index = row * 4 + column, so index 6 is
	/// row 1, column 2; every hard-coded index below relies on this.
	/// </summary>
	public GameObject[] arrCounter;
	/// <summary>
	/// Used only by the random fallback in ShowWhite and overwritten before each use.
	/// </summary>
	private int curentCounter;
	/// <summary>
	/// Counter components cached from arrCounter at the same indices; all line and count checks
	/// read from this array.
	/// </summary>
	CounterLevel018[] arrCounterComponent;
	/// <summary>
	/// True once black has completed a line; ShowWhite then does nothing, which also cancels a
	/// white move already queued by deactivateAll.
	/// </summary>
	bool finish;

	void Start () {
		finish = false;
		GetComponent<Animator>().SetTrigger("show");
		// Sized at 16 rather than arrCounter.Length: more than 16 counters throws in the loop
		// below, and fewer leaves null slots that the hard-coded checks reach.
		arrCounterComponent = new CounterLevel018[16];

		for (int i = 0; i < arrCounter.Length; i++) {
			arrCounterComponent[i] = arrCounter[i].GetComponent<CounterLevel018>();
		}
	}
	
	void Update () {
	
	}

	/// <summary>
	/// Each branch places a single white counter. The branches run in order and the first match
	/// wins: rows, then columns, then diagonals, each group covering the four possible positions of
	/// the one empty cell. A black threat in an earlier line is therefore blocked before one in a
	/// later line. With no threat, a random cell is filled.
	/// </summary>
	public void ShowWhite(){

		if (!finish) {
			if (arrCounterComponent [0].isBlack () && arrCounterComponent [1].isBlack () 
		    && arrCounterComponent [2].isBlack () && !arrCounterComponent [3].isActive ()) {
				// Row 0: with 0, 1 and 2 black and 3 empty, white takes 3; the next three branches
				// cover a gap at 0, 1 or 2. Every branch calls activateAll so the player can tap
				// again.
				arrCounterComponent [3].showWhite ();
				activateAll ();
			} else if (arrCounterComponent [3].isBlack () && arrCounterComponent [1].isBlack () 
		           && arrCounterComponent [2].isBlack () && !arrCounterComponent [0].isActive ()) {
				arrCounterComponent [0].showWhite ();
				activateAll ();
			} else if (arrCounterComponent [2].isBlack () && arrCounterComponent [3].isBlack () 
		           && arrCounterComponent [0].isBlack () && !arrCounterComponent [1].isActive ()) {
				arrCounterComponent [1].showWhite ();
				activateAll ();
			} else if (arrCounterComponent [0].isBlack () && arrCounterComponent [1].isBlack () 
		           && arrCounterComponent [3].isBlack () && !arrCounterComponent [2].isActive ()) {
				arrCounterComponent [2].showWhite ();
				activateAll ();
			} 
			else if (arrCounterComponent [4].isBlack () && arrCounterComponent [5].isBlack () 
			         && arrCounterComponent [6].isBlack () && !arrCounterComponent [7].isActive ()) {
				// Row 1 (cells 4 to 7), same pattern as row 0.
				arrCounterComponent [7].showWhite ();
				activateAll ();
			} else if (arrCounterComponent [7].isBlack () && arrCounterComponent [5].isBlack () 
			           && arrCounterComponent [6].isBlack () && !arrCounterComponent [4].isActive ()) {
				arrCounterComponent [4].showWhite ();
				activateAll ();
			} else if (arrCounterComponent [6].isBlack () && arrCounterComponent [7].isBlack () 
			           && arrCounterComponent [4].isBlack () && !arrCounterComponent [5].isActive ()) {
				arrCounterComponent [5].showWhite ();
				activateAll ();
			} else if (arrCounterComponent [4].isBlack () && arrCounterComponent [5].isBlack () 
			           && arrCounterComponent [7].isBlack () && !arrCounterComponent [6].isActive ()) {
				arrCounterComponent [6].showWhite ();
				activateAll ();
			}
			else if (arrCounterComponent [8].isBlack () && arrCounterComponent [9].isBlack () 
			         && arrCounterComponent [10].isBlack () && !arrCounterComponent [11].isActive ()) {
				// Row 2 (cells 8 to 11).
				arrCounterComponent [11].showWhite ();
				activateAll ();
			} else if (arrCounterComponent [11].isBlack () && arrCounterComponent [9].isBlack () 
			           && arrCounterComponent [10].isBlack () && !arrCounterComponent [8].isActive ()) {
				arrCounterComponent [8].showWhite ();
				activateAll ();
			} else if (arrCounterComponent [10].isBlack () && arrCounterComponent [11].isBlack () 
			           && arrCounterComponent [8].isBlack () && !arrCounterComponent [9].isActive ()) {
				arrCounterComponent [9].showWhite ();
				activateAll ();
			} else if (arrCounterComponent [8].isBlack () && arrCounterComponent [9].isBlack () 
			           && arrCounterComponent [11].isBlack () && !arrCounterComponent [10].isActive ()) {
				arrCounterComponent [10].showWhite ();
				activateAll ();
			}
			else if (arrCounterComponent [12].isBlack () && arrCounterComponent [13].isBlack () 
			         && arrCounterComponent [14].isBlack () && !arrCounterComponent [15].isActive ()) {
				// Row 3 (cells 12 to 15).
				arrCounterComponent [15].showWhite ();
				activateAll ();
			} else if (arrCounterComponent [15].isBlack () && arrCounterComponent [13].isBlack () 
			           && arrCounterComponent [14].isBlack () && !arrCounterComponent [12].isActive ()) {
				arrCounterComponent [12].showWhite ();
				activateAll ();
			} else if (arrCounterComponent [14].isBlack () && arrCounterComponent [15].isBlack () 
			           && arrCounterComponent [12].isBlack () && !arrCounterComponent [13].isActive ()) {
				arrCounterComponent [13].showWhite ();
				activateAll ();
			} else if (arrCounterComponent [12].isBlack () && arrCounterComponent [13].isBlack () 
			           && arrCounterComponent [15].isBlack () && !arrCounterComponent [14].isActive ()) {
				arrCounterComponent [14].showWhite ();
				activateAll ();
			}
			else if (arrCounterComponent [0].isBlack () && arrCounterComponent [4].isBlack () 
			         && arrCounterComponent [8].isBlack () && !arrCounterComponent [12].isActive ()) {
				// Column 0 (cells 0, 4, 8, 12): for example, 0, 4 and 8 black with 12 empty puts
				// white on 12.
				arrCounterComponent [12].showWhite ();
				activateAll ();
			} else if (arrCounterComponent [12].isBlack () && arrCounterComponent [4].isBlack () 
			           && arrCounterComponent [8].isBlack () && !arrCounterComponent [0].isActive ()) {
				arrCounterComponent [0].showWhite ();
				activateAll ();
			} else if (arrCounterComponent [0].isBlack () && arrCounterComponent [12].isBlack () 
			           && arrCounterComponent [8].isBlack () && !arrCounterComponent [4].isActive ()) {
				arrCounterComponent [4].showWhite ();
				activateAll ();
			} else if (arrCounterComponent [0].isBlack () && arrCounterComponent [12].isBlack () 
			           && arrCounterComponent [4].isBlack () && !arrCounterComponent [8].isActive ()) {
				arrCounterComponent [8].showWhite ();
				activateAll ();
			}
			else if (arrCounterComponent [1].isBlack () && arrCounterComponent [5].isBlack () 
			         && arrCounterComponent [9].isBlack () && !arrCounterComponent [13].isActive ()) {
				// Column 1 (cells 1, 5, 9, 13).
				arrCounterComponent [13].showWhite ();
				activateAll ();
			} else if (arrCounterComponent [13].isBlack () && arrCounterComponent [5].isBlack () 
			           && arrCounterComponent [9].isBlack () && !arrCounterComponent [1].isActive ()) {
				arrCounterComponent [1].showWhite ();
				activateAll ();
			} else if (arrCounterComponent [1].isBlack () && arrCounterComponent [13].isBlack () 
			           && arrCounterComponent [9].isBlack () && !arrCounterComponent [5].isActive ()) {
				arrCounterComponent [5].showWhite ();
				activateAll ();
			} else if (arrCounterComponent [1].isBlack () && arrCounterComponent [13].isBlack () 
			           && arrCounterComponent [5].isBlack () && !arrCounterComponent [9].isActive ()) {
				arrCounterComponent [9].showWhite ();
				activateAll ();
			}
			else if (arrCounterComponent [2].isBlack () && arrCounterComponent [6].isBlack () 
			         && arrCounterComponent [10].isBlack () && !arrCounterComponent [14].isActive ()) {
				// Column 2 (cells 2, 6, 10, 14).
				arrCounterComponent [14].showWhite ();
				activateAll ();
			} else if (arrCounterComponent [14].isBlack () && arrCounterComponent [6].isBlack () 
			           && arrCounterComponent [10].isBlack () && !arrCounterComponent [2].isActive ()) {
				arrCounterComponent [2].showWhite ();
				activateAll ();
			} else if (arrCounterComponent [2].isBlack () && arrCounterComponent [14].isBlack () 
			           && arrCounterComponent [10].isBlack () && !arrCounterComponent [6].isActive ()) {
				arrCounterComponent [6].showWhite ();
				activateAll ();
			} else if (arrCounterComponent [2].isBlack () && arrCounterComponent [14].isBlack () 
			           && arrCounterComponent [6].isBlack () && !arrCounterComponent [10].isActive ()) {
				arrCounterComponent [10].showWhite ();
				activateAll ();
			}
			else if (arrCounterComponent [3].isBlack () && arrCounterComponent [7].isBlack () 
			         && arrCounterComponent [11].isBlack () && !arrCounterComponent [15].isActive ()) {
				// Column 3 (cells 3, 7, 11, 15).
				arrCounterComponent [15].showWhite ();
				activateAll ();
			} else if (arrCounterComponent [15].isBlack () && arrCounterComponent [7].isBlack () 
			           && arrCounterComponent [11].isBlack () && !arrCounterComponent [3].isActive ()) {
				arrCounterComponent [3].showWhite ();
				activateAll ();
			} else if (arrCounterComponent [3].isBlack () && arrCounterComponent [15].isBlack () 
			           && arrCounterComponent [11].isBlack () && !arrCounterComponent [7].isActive ()) {
				arrCounterComponent [7].showWhite ();
				activateAll ();
			} else if (arrCounterComponent [3].isBlack () && arrCounterComponent [15].isBlack () 
			           && arrCounterComponent [7].isBlack () && !arrCounterComponent [11].isActive ()) {
				arrCounterComponent [11].showWhite ();
				activateAll ();
			}
			else if (arrCounterComponent [0].isBlack () && arrCounterComponent [5].isBlack () 
			         && arrCounterComponent [10].isBlack () && !arrCounterComponent [15].isActive ()) {
				// Main diagonal (cells 0, 5, 10, 15), stepping by 5.
				arrCounterComponent [15].showWhite ();
				activateAll ();
			} else if (arrCounterComponent [15].isBlack () && arrCounterComponent [5].isBlack () 
			           && arrCounterComponent [10].isBlack () && !arrCounterComponent [0].isActive ()) {
				arrCounterComponent [0].showWhite ();
				activateAll ();
			} else if (arrCounterComponent [15].isBlack () && arrCounterComponent [0].isBlack () 
			           && arrCounterComponent [10].isBlack () && !arrCounterComponent [5].isActive ()) {
				arrCounterComponent [5].showWhite ();
				activateAll ();
			} else if (arrCounterComponent [15].isBlack () && arrCounterComponent [0].isBlack () 
			           && arrCounterComponent [5].isBlack () && !arrCounterComponent [10].isActive ()) {
				arrCounterComponent [10].showWhite ();
				activateAll ();
			}
			else if (arrCounterComponent [3].isBlack () && arrCounterComponent [6].isBlack () 
			         && arrCounterComponent [9].isBlack () && !arrCounterComponent [12].isActive ()) {
				// Anti-diagonal (cells 3, 6, 9, 12), stepping by 3.
				arrCounterComponent [12].showWhite ();
				activateAll ();
			} else if (arrCounterComponent [12].isBlack () && arrCounterComponent [6].isBlack () 
			           && arrCounterComponent [9].isBlack () && !arrCounterComponent [3].isActive ()) {
				arrCounterComponent [3].showWhite ();
				activateAll ();
			} else if (arrCounterComponent [12].isBlack () && arrCounterComponent [3].isBlack () 
			           && arrCounterComponent [9].isBlack () && !arrCounterComponent [6].isActive ()) {
				arrCounterComponent [6].showWhite ();
				activateAll ();
			} else if (arrCounterComponent [12].isBlack () && arrCounterComponent [3].isBlack () 
			           && arrCounterComponent [6].isBlack () && !arrCounterComponent [9].isActive ()) {
				arrCounterComponent [9].showWhite ();
				activateAll ();
			}

			else{

				// Integer Random.Range excludes the upper bound, so the pick is 0 to 15.
				curentCounter = Random.Range (0, 16);
				if (arrCounterComponent [curentCounter].isActive ()) {
					// An occupied pick falls through to the next index: picking 7 when 7 is taken
					// and 8 is empty places white on 8. Index 15 has no next cell, so a taken 15
					// always retries.
					if (curentCounter < 15 && !arrCounterComponent [curentCounter + 1].isActive ()) {
						arrCounterComponent [curentCounter + 1].showWhite ();
						activateAll ();
					} else {
						// The retry has made its own move and checks.
						ShowWhite ();
						return;
					}
				} else {
					// An empty pick is used as is.
					arrCounterComponent [curentCounter].showWhite ();
					activateAll ();
				}
			}
			// Any white move, blocking or random, can complete a white line; a full grid with no
			// winner counts as a draw and also restarts.
			if (WerificationWhite ()) {
				restartLevel ();
			} else {
				werificationActiveCount();
			}
		}
	}

	/// <summary>
	/// Locks every tile and hands the turn to white one second later; input stays off until a white
	/// move or a restart re-enables it.
	/// </summary>
	public void deactivateAll(){

		for (int i = 0; i<arrCounter.Length; i++) {
			arrCounter[i].GetComponent<BoxCollider2D >().enabled = false;
		}	

		// Invoke looks the method up by name, so renaming ShowWhite breaks this without a compile
		// error.
		Invoke("ShowWhite", 1f);
	}


	/// <summary>
	/// Enables the collider on every tile in arrCounter, occupied or not.
	/// </summary>
	public void activateAll(){
		for (int i = 0; i<arrCounter.Length; i++) {
			arrCounter[i].GetComponent<BoxCollider2D >().enabled = true;
		}	
	}

	/// <summary>
	/// Checks the same ten lines ShowWhite guards and returns true at the first all-black one; a
	/// line with mixed colours or an empty cell does not count.
	/// </summary>
	public bool WerificationBlack(){

		if (arrCounterComponent [0].isBlack () && arrCounterComponent [1].isBlack () 
			&& arrCounterComponent [2].isBlack () && arrCounterComponent [3].isBlack ()) {
			return true;
		}
		if (arrCounterComponent [4].isBlack () && arrCounterComponent [5].isBlack () 
			&& arrCounterComponent [6].isBlack () && arrCounterComponent [7].isBlack ()) {
			return true;
		}
		if (arrCounterComponent [8].isBlack () && arrCounterComponent [9].isBlack () 
			&& arrCounterComponent [10].isBlack () && arrCounterComponent [11].isBlack ()) {
			return true;
		}
		if (arrCounterComponent [12].isBlack () && arrCounterComponent [13].isBlack () 
			&& arrCounterComponent [14].isBlack () && arrCounterComponent [15].isBlack ()) {
			return true;
		}
		// Columns: indices step by 4.
		if (arrCounterComponent [0].isBlack () && arrCounterComponent [4].isBlack () 
			&& arrCounterComponent [8].isBlack () && arrCounterComponent [12].isBlack ()) {
			return true;
		}
		if (arrCounterComponent [1].isBlack () && arrCounterComponent [5].isBlack () 
			&& arrCounterComponent [9].isBlack () && arrCounterComponent [13].isBlack ()) {
			return true;
		}
		if (arrCounterComponent [2].isBlack () && arrCounterComponent [6].isBlack () 
			&& arrCounterComponent [10].isBlack () && arrCounterComponent [14].isBlack ()) {
			return true;
		}
		if (arrCounterComponent [3].isBlack () && arrCounterComponent [7].isBlack () 
			&& arrCounterComponent [11].isBlack () && arrCounterComponent [15].isBlack ()) {
			return true;
		}
		// Diagonals.
		if (arrCounterComponent [0].isBlack () && arrCounterComponent [5].isBlack () 
			&& arrCounterComponent [10].isBlack () && arrCounterComponent [15].isBlack ()) {
			return true;
		}
		if (arrCounterComponent [3].isBlack () && arrCounterComponent [6].isBlack () 
			&& arrCounterComponent [9].isBlack () && arrCounterComponent [12].isBlack ()) {
			return true;
		}

		return false;
	}

	/// <summary>
	/// Mirror of WerificationBlack using isWhite; ShowWhite calls it after each white move.
	/// </summary>
	public bool WerificationWhite(){

		if (arrCounterComponent [0].isWhite () && arrCounterComponent [1].isWhite () 
		    && arrCounterComponent [2].isWhite () && arrCounterComponent [3].isWhite ()) {
			return true;
		}
		if (arrCounterComponent [4].isWhite () && arrCounterComponent [5].isWhite () 
		    && arrCounterComponent [6].isWhite () && arrCounterComponent [7].isWhite ()) {
			return true;
		}
		if (arrCounterComponent [8].isWhite () && arrCounterComponent [9].isWhite () 
		    && arrCounterComponent [10].isWhite () && arrCounterComponent [11].isWhite ()) {
			return true;
		}
		if (arrCounterComponent [12].isWhite () && arrCounterComponent [13].isWhite () 
		    && arrCounterComponent [14].isWhite () && arrCounterComponent [15].isWhite ()) {
			return true;
		}
		if (arrCounterComponent [0].isWhite () && arrCounterComponent [4].isWhite () 
		    && arrCounterComponent [8].isWhite () && arrCounterComponent [12].isWhite ()) {
			return true;
		}
		if (arrCounterComponent [1].isWhite () && arrCounterComponent [5].isWhite () 
		    && arrCounterComponent [9].isWhite () && arrCounterComponent [13].isWhite ()) {
			return true;
		}
		if (arrCounterComponent [2].isWhite () && arrCounterComponent [6].isWhite () 
		    && arrCounterComponent [10].isWhite () && arrCounterComponent [14].isWhite ()) {
			return true;
		}
		if (arrCounterComponent [3].isWhite () && arrCounterComponent [7].isWhite () 
		    && arrCounterComponent [11].isWhite () && arrCounterComponent [15].isWhite ()) {
			return true;
		}
		if (arrCounterComponent [0].isWhite () && arrCounterComponent [5].isWhite () 
		    && arrCounterComponent [10].isWhite () && arrCounterComponent [15].isWhite ()) {
			return true;
		}
		if (arrCounterComponent [3].isWhite () && arrCounterComponent [6].isWhite () 
		    && arrCounterComponent [9].isWhite () && arrCounterComponent [12].isWhite ()) {
			return true;
		}
		
		return false;
	}

	/// <summary>
	/// Sound, hide animation, then a one second wait before the tiles are cleared so the reset
	/// happens off screen; showDesk follows one second after that. The tiles stay off until then.
	/// </summary>
	private void restartLevel(){
		for (int i = 0; i<arrCounter.Length; i++) {
			arrCounter[i].GetComponent<BoxCollider2D >().enabled = false;
		}
		// GameObject.Find returns null when no object named Items exists, so that object must be
		// in the scene with an AudioSource.
		GameObject.Find("Items").GetComponent<AudioSource>().Play();
		GetComponent<Animator>().SetTrigger("hide");
		Invoke("resetLevel", 1f);
	}

	/// <summary>
	/// Runs via Invoke from restartLevel once the hide animation has had a second, and clears all
	/// sixteen counters before the board is shown again.
	/// </summary>
	private void resetLevel(){
		for (int i = 0; i < arrCounterComponent.Length; i++) {
			arrCounterComponent[i].resetButton();
		}
		Invoke ("showDesk", 1f);
	}

	/// <summary>
	/// Win test for black. A black line ends the game for good by setting finish before any queued
	/// ShowWhite can act, then hides the board and opens the exit. Without a black line, it falls
	/// back to the full-board check.
	/// </summary>
	public void werifikationFinish(){
		if (WerificationBlack()) {
			finish = true;
			GetComponent<Animator>().SetTrigger("hide");
			GameObject.Find("Exit").GetComponent<Exit>().openDelayed_05(); 
		} else {
			werificationActiveCount();
		}
	}

	/// <summary>
	/// Counts occupied cells; the loop bound is the literal 16, so it assumes the full grid.
	/// </summary>
	public void werificationActiveCount(){
		int k = 0;
		for (int i = 0; i < 16; i++) {
			if (arrCounterComponent[i].isActive()) {
				k++;
			}
		}

		// Both callers have already ruled out a winning line, so sixteen taken cells is a draw,
		// which restarts just like a white win.
		if (k == 16) {
			restartLevel();
		}
	}

	/// <summary>
	/// Last step of the restart chain, invoked by name from resetLevel; plays the show animation
	/// and unlocks every tile.
	/// </summary>
	public void showDesk(){
		GetComponent<Animator>().SetTrigger("show");
		activateAll ();
	}
}
