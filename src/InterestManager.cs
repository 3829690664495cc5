/*
 * Picks a random interest when the scene starts, stores it in the static interest field for other
 * code to read, and shows its sprite and bio in the assigned Image and Text objects.
 */
using UnityEngine;
using UnityEngine.UI;

using Interests;


public class InterestManager : MonoBehaviour
{
    public static Interest interest;
    public GameObject interestImageComponent;
    public GameObject interestBioComponent;
    void Start() {
        Image interestImage = interestImageComponent.GetComponent<Image>();
        Text interestBio = interestBioComponent.GetComponent<Text>();
        InterestFactory interestFactory = new InterestFactory();
        interest = interestFactory.getRandomInterest();
        interestImage.sprite = Resources.Load<Sprite>(interest.ImagePath);
        interestBio.text = interest.Bio;
    }

}
