using UnityEngine;
using UnityEngine.UI;

using Interests;


public class InterestManager : MonoBehaviour
{
    public static Interest interest;
    public GameObject interestImageComponent;
    public GameObject interestBioComponent;
    void Start() {
        Image Sprite = interestImageComponent.GetComponent<Image>();
        Text BioSprite = interestBioComponent.GetComponent<Text>();
        InterestFactory interestFactory = new InterestFactory();
        interest = interestFactory.getRandomInterest();
        Sprite.sprite = Resources.Load<Sprite>(interest.ImagePath);
        BioSprite.text = interest.Bio;
    }

}
