// Stand-in for BikeControl, the motorbike controller: TikiTiki only takes its Rigidbody.
using UnityEngine;

public class BikeControl : MonoBehaviour {
}
