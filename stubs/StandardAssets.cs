// Stand-in for Unity's Standard Assets car scripts (Vehicles/Car): the names GamePlay switches on at Go; no driving model.
using UnityEngine;

namespace UnityStandardAssets.Vehicles.Car
{
    public class CarController : MonoBehaviour
    {
    }

    public class CarAudio : MonoBehaviour
    {
    }

    public class CarUserControl : MonoBehaviour
    {
    }
}
