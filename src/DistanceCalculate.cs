/*
 * Tracks how far this object is from an opponent in mission 5 and shows the gap as a lead or a
 * lag. The distance is sampled every 0.3 s, after a 2 s delay, into the static Dist; other code
 * can read it or zero it through DistanceZero.
 */
using UnityEngine;

public class DistanceCalculate : MonoBehaviour {

    public Transform opponent;
    public static int Dist = 0;
    public static int LeadDistance;


    public UnityEngine.UI.Text distancetext;

    public GameObject LeadDist;
    public GameObject LagDist;

    public GameObject Leadbg;

	// Use this for initialization
	void Start () {

        // Static fields outlive scene loads, so both are cleared each time the script starts.
        Dist = 0;

        LeadDistance = 0;

        if (PlayerPrefs.GetInt("Mission") == 5)
        {

            InvokeRepeating("calculateDistance", 2f, 0.3f);

        }
    }

    public void DistanceZero()
    {
        Dist = 0;
        LeadDistance = 0;
    }
	
	// Update is called once per frame
	void Update () {


        if (PlayerPrefs.GetInt("Mission") == 5)
        {

            Leadbg.SetActive(true);

            // Race position 1 shows the lead panel and copies Dist into LeadDistance; any other
            // position shows the lag panel and leaves LeadDistance unchanged.
            if (SimpleGUI.instance.position == 1)
            {
                LeadDist.SetActive(true);
                LagDist.SetActive(false);
                

                LeadDistance = Dist;

                distancetext.text = Dist.ToString();


            }

            else
            {

                distancetext.text = Dist.ToString();

                LeadDist.SetActive(false);

                LagDist.SetActive(true);
            }

        }

        }

    void calculateDistance()
    {
        if (opponent)
        {

            // The cast truncates toward zero: 12.8 units becomes 12.
            Dist = (int)Vector3.Distance(opponent.position, transform.position);
                    
        }

        
    }


}
