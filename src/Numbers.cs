/*
 * Splits a two-digit value into tens and units for digit sprites; Update passes 10 every frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class Numbers : MonoBehaviour
{
    public Image imageLinker;
    public Sprite zero;
    public Sprite one;
    public Sprite two;
    public Sprite three;
    public Sprite four;
    public Sprite five;
    public Sprite six;
    public Sprite seven;
    public Sprite eight;
    public Sprite nine;

    [SerializeField] private Image firstDigitImage;
    [SerializeField] private Image secondDigitImage;

    private void Start()
    {
        
    }

    private void Update()
    {
        UpdateTimer(10);
    }

    public void UpdateTimer(int roundTime)
    {
        int firstDigit = roundTime / 10;
        int secondDigit = roundTime % 10;

        // With 10 the digits are 1 and 0, so this branch runs and both the first digit image and
        // the linked image are given the zero sprite.
        if ((firstDigit == 0)||(secondDigit == 0))
        {
            firstDigitImage.sprite = zero;
            imageLinker.GetComponent("FirstNumber").GetComponent<Image>().sprite = zero;
        }

    }




}
