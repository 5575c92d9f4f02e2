using UnityEngine;

/// <summary>
/// ParkingTrigger is on each parking area: when the player's car enters it, the area is parked
/// </summary>
public class ParkingTrigger : MonoBehaviour
{
    public static GameObject PlayerCar;

    private void OnTriggerEnter(Collider collider)
    {
        if (collider.gameObject == PlayerCar)
        {
            // Deactivated first so this area can't be counted again; a GamePlay must be in the
            // scene.
            gameObject.SetActive(false);
            GamePlay gamePlay = (GamePlay) FindObjectOfType(typeof(GamePlay));
            gamePlay.enemyDown();
            gamePlay.LevelComplete();
        }
    }
}
