/*
 * Runs a car shop where the arrow buttons step a browsed index through parallel mesh, name and
 * price arrays. buySkin marks that car owned, takes its price from MasterScript's money and saves,
 * and equipSkin makes it the car Start shows. PlayerPrefs keeps the browsed index and, under
 * "bStartCar", the equipped one; ES2 keeps ownership. regulaBtn runs after each change to refresh
 * the buttons.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class CarSelector : MonoBehaviour
{
    public GameObject[] characterMesh;
    public MasterScript masterScript;
    public Button btnLeft;
    public Button btnRight;
    public Button btnComprar;
    public Button btnEquip;
    [SerializeField] public int[] precos;
    [SerializeField] public bool[] comprouA;
    public Text namesUI;
    public Text precosUI;
    public Text buyText;
    public Text equipText;
    public string[] names;
    /// <summary>
    /// Browsed index; Start takes it from the key "abracadabraCar", which stores it across runs.
    /// </summary>
    int a;
    int bStart = 0;

    public bool rodar;

    // Start is called before the first frame update
    void Start()
    {

        // Shows the equipped car, while the name and price labels below follow the browsed index,
        // so the two can differ at start.
        bStart = PlayerPrefs.GetInt("bStartCar", bStart);
        MostraModeloMesh(bStart);
        // Falls back to a, still 0 here, so a first run browses from index 0.
        a = PlayerPrefs.GetInt("abracadabraCar", a);
        namesUI.text = names[PlayerPrefs.GetInt("abracadabraCar", a)];
        // Replaces the inspector array with saved ownership, once a purchase has saved it; it
        // needs one entry per mesh and price.
        if (ES2.Exists("esComprouACar"))
            comprouA = ES2.LoadArray<bool>("esComprouACar");
        precosUI.text = "$" + precos[PlayerPrefs.GetInt("abracadabraCar", a)].ToString();
        regulaBtn();


        // Any language other than Portuguese gets the English labels.
        if (Application.systemLanguage == SystemLanguage.English)
        {
            buyText.text = "Buy";
            equipText.text = "Equip";
        }
        else if (Application.systemLanguage == SystemLanguage.Portuguese)
        {
            buyText.text = "Comprar";
            equipText.text = "Equipar";
        }
        else
        {
            buyText.text = "Buy";
            equipText.text = "Equip";
        }
    }

    // Update is called once per frame
    void Update()
    {
        if(rodar)
        {
            transform.Rotate(0, 20 * Time.deltaTime, 0);
        }

        if (a < 0)
        {
            btnLeft.interactable = false;
            a = 0;
        }

    }

    public void MostraModeloMesh(int index)
    {
        // Activates only the mesh at index; an out-of-range index hides every mesh.
        for (int i = 0; i < characterMesh.Length; i++)
        {
            if (i == index)
            {
                characterMesh[i].SetActive(true);
            }

            if (i != index)
            {
                characterMesh[i].SetActive(false);
            }
        }
    }

    public void onClickMais()
    {
        a = a + 1;
        // Saved first, because regulaBtn, equipSkin and buySkin read the index back from
        // PlayerPrefs, not from a.
        PlayerPrefs.SetInt("abracadabraCar", a);

        MostraModeloMesh(a);
        Debug.Log(a);

        namesUI.text = names[a];
        precosUI.text = "$" + precos[a].ToString();
        regulaBtn();
    }

    public void onClickMenos()
    {
        a = a - 1;
        PlayerPrefs.SetInt("abracadabraCar", a);

        MostraModeloMesh(a);
        Debug.Log(a);
        namesUI.text = names[a];
        precosUI.text = "$" + precos[a].ToString();
        regulaBtn();
    }

    public void equipSkin()
    {
        MostraModeloMesh(PlayerPrefs.GetInt("abracadabraCar", a));
        // Stores the browsed index as the equipped car for the next Start.
        PlayerPrefs.SetInt("bStartCar", PlayerPrefs.GetInt("abracadabraCar", a));
        regulaBtn();
    }

    public void buySkin()
    {
        comprouA[PlayerPrefs.GetInt("abracadabraCar", a)] = true;
        // The price at a matches the saved browsed index, since every click writes a there.
        masterScript.dinheiro = masterScript.dinheiro - precos[a];
        ES2.Save<bool>(comprouA, "esComprouACar");

        // The bCar flag is saved under its own key before EsSave runs.
        masterScript.bCar = true;
        ES2.Save<bool>(masterScript.bCar, "esBCar");
        masterScript.EsSave();
        regulaBtn();
    }

    public void regulaBtn()
    {
        // The arrows lock at index 0 and at the last mesh index, which keeps clicks inside
        // characterMesh.
        if (PlayerPrefs.GetInt("abracadabraCar", a) == 0)
        {
            btnLeft.interactable = false;
        }
        else
        {
            btnLeft.interactable = true;
        }

        if (PlayerPrefs.GetInt("abracadabraCar", a) == characterMesh.Length - 1)
        {
            btnRight.interactable = false;
        }
        else
        {
            btnRight.interactable = true;
        }

        // Buy needs money at least equal to the price, e.g. 80 money buys a price of 80 but not
        // 81; ownership then overrides, enabling Equip and disabling Buy.
        if (masterScript.dinheiro >= precos[PlayerPrefs.GetInt("abracadabraCar", a)])
        {
            btnComprar.interactable = true;
        }
        else
        {
            btnComprar.interactable = false;
        }

        if (comprouA[PlayerPrefs.GetInt("abracadabraCar", a)] == true)
        {
            btnEquip.interactable = true;
            btnComprar.interactable = false;
        }
        else
        {
            btnEquip.interactable = false;
        }
    }

    /// <summary>
    /// Redraws the mesh and labels for the browsed index without changing the buttons, e.g. on
    /// entering the shop.
    /// </summary>
    public void entrouLoja()
    {
        MostraModeloMesh(a);
        namesUI.text = names[a];
        precosUI.text = "$" + precos[a].ToString();
    }
}
