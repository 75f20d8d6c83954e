/*
 * Shows a restaurant bar's stock as up to six dish objects and reports its state through a tag and
 * a name. Each frame the first remainingFood dishes are active and the rest are inactive. RB is
 * tagged "EmptyRB" at zero and "RB" otherwise, and the bar is named "FullRB" at six and
 * "RestaurantBar" below that.
 */
using UnityEngine;

public class RestaurantBar : MonoBehaviour {

	public int remainingFood;
	public GameObject dishOne;
	public GameObject dishTwo;
	public GameObject dishThree;
	public GameObject dishFour;
	public GameObject dishFive;
	public GameObject dishSix;
	public GameObject RB;

	void Update () {
		// A negative stock matches no branch, so the dishes, tag and name keep their previous
		// values.
		if (remainingFood == 0)
		{
			dishSix.SetActive(false);
			dishFive.SetActive(false);
			dishFour.SetActive(false);
			dishThree.SetActive(false);
			dishTwo.SetActive(false);
			dishOne.SetActive(false);
			RB.tag = "EmptyRB";
			gameObject.name = "RestaurantBar";
		}
		else if (remainingFood == 1)
		{
			// With remainingFood 1 only dishOne shows; each higher branch activates one more dish,
			// in order from dishOne upward.
			dishSix.SetActive(false);
			dishFive.SetActive(false);
			dishFour.SetActive(false);
			dishThree.SetActive(false);
			dishTwo.SetActive(false);
			dishOne.SetActive(true);
			RB.tag = "RB";
			gameObject.name = "RestaurantBar";
		}
		else if (remainingFood == 2)
		{
			dishSix.SetActive(false);
			dishFive.SetActive(false);
			dishFour.SetActive(false);
			dishThree.SetActive(false);
			dishTwo.SetActive(true);
			dishOne.SetActive(true);
			RB.tag = "RB";
			gameObject.name = "RestaurantBar";
		}
		else if (remainingFood == 3)
		{
			dishSix.SetActive(false);
			dishFive.SetActive(false);
			dishFour.SetActive(false);
			dishThree.SetActive(true);
			dishTwo.SetActive(true);
			dishOne.SetActive(true);
			RB.tag = "RB";
			gameObject.name = "RestaurantBar";
		}
		else if (remainingFood == 4)
		{
			dishSix.SetActive(false);
			dishFive.SetActive(false);
			dishFour.SetActive(true);
			dishThree.SetActive(true);
			dishTwo.SetActive(true);
			dishOne.SetActive(true);
			RB.tag = "RB";
			gameObject.name = "RestaurantBar";
		}
		else if (remainingFood == 5)
		{
			dishSix.SetActive(false);
			dishFive.SetActive(true);
			dishFour.SetActive(true);
			dishThree.SetActive(true);
			dishTwo.SetActive(true);
			dishOne.SetActive(true);
			RB.tag = "RB";
			gameObject.name = "RestaurantBar";
		}
		else if (remainingFood == 6)
		{
			dishSix.SetActive(true);
			dishFive.SetActive(true);
			dishFour.SetActive(true);
			dishThree.SetActive(true);
			dishTwo.SetActive(true);
			dishOne.SetActive(true);
			RB.tag = "RB";
			gameObject.name = "FullRB";
		}
		else if (remainingFood > 6)
		{
			remainingFood = 6;
			dishSix.SetActive(true);
			dishFive.SetActive(true);
			dishFour.SetActive(true);
			dishThree.SetActive(true);
			dishTwo.SetActive(true);
			dishOne.SetActive(true);
			RB.tag = "RB";
			gameObject.name = "FullRB";
		}
	}
}
