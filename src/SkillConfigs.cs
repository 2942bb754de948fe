using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Each instance stands for one skill station; its cost and gain values come from the inspector.
/// </summary>
public class SkillConfigs : MonoBehaviour
{   
    //variaveis que vao ser utilizadas caso existam gameobjects extras para gerenciar o funcionamento dos gameObjects principais (removido.)
    public bool bonusInt;
    public bool bonusCar;
    public bool bonusFor;

    //variaveis genericas
    public string skillid;
    
    public int ganhaBasico; //Variavel que seta quanto de energia a parte principal doou
    
    public int ganhaPago; // Variavel que seta quando de energia o bonus doou
    
    public int pagaBasico; //Variavel que seta quando o jogador pagou na parte principal

    public int pagaPago; // Variavel que seta quando o jogador pagou na atividade bonus

    public Text skillText; // Texto que exibe quanto de cada energia o jogador acumulou
    public Text processText; // Texto que aparece em tela quando o player ganha a energia

    public MasterScript Master; // script principal que gerencia de dinheiro até atributos

    public Animator anim; // Controlador da animacao de troca de tela 
    public Image img; // Controlador da cor da imagem das imagens de animacao(light do background é outra cor para cada um dos atributos que doam energia)
    // Start is called before the first frame update
    void Start()
    {   
        
    }

    // Update is called once per frame
    void Update()
    {   
        //Metodo que atualiza a energia que o player foi acumulando ao clicar em determinada energia
        if(skillid == "Int")
        {
            skillText.text = "INT: " + Master.inteligencia;
        }
        else if (skillid == "Str")
        {
            skillText.text = "STR: " + Master.forca;
        }
        else
        {
            skillText.text = "CHA: " + Master.carisma;
        }
        
    }
    public void skillInteligencia(bool isBasic) //Metodo que gerencia as configuraçoes da parte inteligencia do mundo publico da fase Skill
    {
        //parte basica para ganhar inteligencia

        //Só gera a energia se o player tiver tanto de energia quando dinheiro
        if(isBasic)
        {
            
            // Each action costs a flat 10 energy and the cost in money, and both are checked
            // before either is taken away.
            if (Master.energia >= 10 && Master.dinheiro >= pagaBasico)
            {
                Master.inteligencia += ganhaBasico; // Ganho de inteligencia com base no valor que varia baseado no public atreladao objeto
                Master.energia -= 10; // Gasto de energia
                Master.dinheiro -= pagaBasico; // Gasto de dinheiro basico

                // Only English and Portuguese set the text; any other system language keeps the
                // previous text.
                if(Application.systemLanguage == SystemLanguage.English)
                {
                    processText.text = "Studying...";
                }

                if(Application.systemLanguage == SystemLanguage.Portuguese)
                {
                    processText.text = "Estudando...";
                }

                anim.SetTrigger("clicou"); // Ativa animacao do background diminuindo e voltando(piscada)

                // The trigger fired above is reset here by the coroutine one second later.
                StartCoroutine(desativarAnimacao()); // Desativa a piscada depois de 1 segundo

                img.color = new Color32(49, 169, 222, 100); // Muda a cor para o titulo parte da historia que diminui e volta no background

            }
            else if (Master.energia < 10)
            {   
                Master.panelWarning.SetActive(true);

                if(Application.systemLanguage == SystemLanguage.English)
                {
                    Master.textoAviso.text = "You need to sleep!";
                }

                if(Application.systemLanguage == SystemLanguage.Portuguese)
                {
                    Master.textoAviso.text = "Voce precisa dormir!";
                }
            }
            else
            {   
                Master.panelWarning.SetActive(true);

                if(Application.systemLanguage == SystemLanguage.English)
                {
                    Master.textoAviso.text = "You don't have money!";
                }

                if(Application.systemLanguage == SystemLanguage.Portuguese)
                {
                    Master.textoAviso.text = "Voce esta sem dinheiro!";
                }
            }

            // Saves even when nothing changed, so the save always mirrors the current Master
            // values.
            EsSave();

        }
        // A separate if rather than else, but isBasic cannot change in between, so only one branch
        // runs.
        if (!isBasic)
        {
            //parte avançada que ganha mais inteligencia porém gasta mais dinheiro.

            if (Master.energia >= 10 && Master.dinheiro >= pagaPago)
            {
                Master.inteligencia += ganhaPago; //Ganho de inteligencia avançado
                Master.energia -= 10; // Gasto da energia
                Master.dinheiro -= pagaPago; // Gasto do dinheiro

                if(Application.systemLanguage == SystemLanguage.English)
                {
                    processText.text = "Studying...";
                }

                if(Application.systemLanguage == SystemLanguage.Portuguese)
                {
                    processText.text = "Estudando...";
                }


                anim.SetTrigger("clicou");

                StartCoroutine(desativarAnimacao());

                img.color = new Color32(49, 169, 222, 100);
            }
            else if (Master.energia < 10)
            {
                Master.panelWarning.SetActive(true);

                if(Application.systemLanguage == SystemLanguage.English)
                {
                    Master.textoAviso.text = "You need to sleep!";
                }

                if(Application.systemLanguage == SystemLanguage.Portuguese)
                {
                    Master.textoAviso.text = "Voce precisa dormir!";
                }

            }
            else
            {
                Master.panelWarning.SetActive(true);
                if(Application.systemLanguage == SystemLanguage.English)
                {
                    Master.textoAviso.text = "You don't have money!";
                }

                if(Application.systemLanguage == SystemLanguage.Portuguese)
                {
                    Master.textoAviso.text = "Voce esta sem dinheiro!";
                }
            }

            EsSave();
        }



    }

    /// <summary>
    /// Same flow as skillInteligencia, applied to forca and with a red tint.
    /// </summary>
    public void skillForca(bool isBasic) // Metodo que serve para a parte geral da fase skill; as duas partes de baixo servem para os atributos  Inteligencia/CarismaForca.
    {
        //parte basica para ganhar forca

        //Só gera a energia se o player tiver tanto de energia quando dinheiro
        if (isBasic)
        {

            if (Master.energia >= 10 && Master.dinheiro >= pagaBasico)
            {
                Master.forca += ganhaBasico; // Ganho de Forca com base no valor que varia baseado no public atreladao objeto
                Master.energia -= 10; // Gasto de energia
                Master.dinheiro -= pagaBasico; // Gasto de dinheiro basico

                if(Application.systemLanguage == SystemLanguage.English)
                {
                    processText.text = "Training...";
                }

                if(Application.systemLanguage == SystemLanguage.Portuguese)
                {
                    processText.text = "Treinando...";
                }

                anim.SetTrigger("clicou"); // Ativa animacao do background diminuindo e voltando(piscada)

                StartCoroutine(desativarAnimacao()); // Desativa a piscada depois de 1 segundo

                img.color = new Color32(255, 97, 79, 100); // Muda a cor para o titulo parte da historia que diminui e volta no background

            }
            else if (Master.energia < 10)
            {
                Master.panelWarning.SetActive(true);

                if(Application.systemLanguage == SystemLanguage.English)
                {
                    Master.textoAviso.text = "You need to sleep!";
                }

                if(Application.systemLanguage == SystemLanguage.Portuguese)
                {
                    Master.textoAviso.text = "Voce precisa dormir!";
                }

            }
            else
            {
                Master.panelWarning.SetActive(true);

                if(Application.systemLanguage == SystemLanguage.English)
                {
                    Master.textoAviso.text = "You don't have money!";
                }

                if(Application.systemLanguage == SystemLanguage.Portuguese)
                {
                    Master.textoAviso.text = "Voce esta sem dinheiro!";
                }
            }

            EsSave();

        }
        if (!isBasic)
        {
            //parte avançada que ganha mais respeito porém gasta mais dinheiro.

            if (Master.energia >= 10 && Master.dinheiro >= pagaPago)
            {
                Master.forca += ganhaPago; //Ganho de Forca avançado
                Master.energia -= 10; // Gasto da energia
                Master.dinheiro -= pagaPago; // Gasto do dinheiro

                if(Application.systemLanguage == SystemLanguage.English)
                {
                    processText.text = "Training...";
                }

                if(Application.systemLanguage == SystemLanguage.Portuguese)
                {
                    processText.text = "Treinando...";
                }

                anim.SetTrigger("clicou");

              

                StartCoroutine(desativarAnimacao());

                img.color = new Color32(255, 97, 79, 100);
            }
            else if (Master.energia < 10)
            {
                Master.panelWarning.SetActive(true);

                if(Application.systemLanguage == SystemLanguage.English)
                {
                    Master.textoAviso.text = "You need to sleep!";
                }

                if(Application.systemLanguage == SystemLanguage.Portuguese)
                {
                    Master.textoAviso.text = "Voce precisa dormir!";
                }

            }
            else
            {
                Master.panelWarning.SetActive(true);
                if(Application.systemLanguage == SystemLanguage.English)
                {
                    Master.textoAviso.text = "You don't have money!";
                }

                if(Application.systemLanguage == SystemLanguage.Portuguese)
                {
                    Master.textoAviso.text = "Voce esta sem dinheiro!";

                }
            }

            EsSave();
        }
    }
    /// <summary>
    /// Same flow as skillInteligencia, applied to carisma and with a green tint.
    /// </summary>
    public void skillCarisma(bool isBasic)
    {
        //parte basica para ganhar carisma

        //Só gera a energia se o player tiver tanto de energia quando dinheiro
        if (isBasic)
        {

            if (Master.energia >= 10 && Master.dinheiro >= pagaBasico)
            {
                Master.carisma += ganhaBasico; // Ganho de Carisma com base no valor que varia baseado no public atreladao objeto
                Master.energia -= 10; // Gasto de energia
                Master.dinheiro -= pagaBasico; // Gasto de dinheiro basico

                if(Application.systemLanguage == SystemLanguage.English)
                {
                    processText.text = "Playing...";
                }

                if(Application.systemLanguage == SystemLanguage.Portuguese)
                {
                    processText.text = "Tocando...";
                }

                anim.SetTrigger("clicou"); // Ativa animacao do background diminuindo e voltando(piscada)

                StartCoroutine(desativarAnimacao()); // Desativa a piscada depois de 1 segundo

                img.color = new Color32(112, 184, 43, 100); // Muda a cor para o titulo parte da historia que diminui e volta no background

            }
            else if (Master.energia < 10)
            {
                Master.panelWarning.SetActive(true);

                if(Application.systemLanguage == SystemLanguage.English)
                {
                    Master.textoAviso.text = "You need to sleep!";
                }

                if(Application.systemLanguage == SystemLanguage.Portuguese)
                {
                    Master.textoAviso.text = "Voce precisa dormir!";
                }

            }
            else
            {
                Master.panelWarning.SetActive(true);

                if(Application.systemLanguage == SystemLanguage.English)
                {
                    Master.textoAviso.text = "You don't have money!";
                }

                if(Application.systemLanguage == SystemLanguage.Portuguese)
                {
                    Master.textoAviso.text = "Voce esta sem dinheiro!";
                }
            }

            EsSave();

        }
        if (!isBasic)
        {
            //parte avançada que ganha mais carisma porém gasta mais dinheiro.

            if (Master.energia >= 10 && Master.dinheiro >= pagaPago)
            {
                Master.carisma += ganhaPago; //Ganho de carisma avançado
                Master.energia -= 10; // Gasto da energia
                Master.dinheiro -= pagaPago; // Gasto do dinheiro


                if(Application.systemLanguage == SystemLanguage.English)
                {
                    processText.text = "Playing...";
                }

                if(Application.systemLanguage == SystemLanguage.Portuguese)
                {
                    processText.text = "Tocando...";
                }

                anim.SetTrigger("clicou");
                StartCoroutine(desativarAnimacao());

                img.color = new Color32(112, 184, 43, 100);
            }
            else if (Master.energia < 10)
            {
                Master.panelWarning.SetActive(true);

                if(Application.systemLanguage == SystemLanguage.English)
                {
                    Master.textoAviso.text = "You need to sleep!";
                }

                if(Application.systemLanguage == SystemLanguage.Portuguese)
                {
                    Master.textoAviso.text = "Voce precisa dormir!";
                }

            }
            else
            {
                Master.panelWarning.SetActive(true);
                if(Application.systemLanguage == SystemLanguage.English)
                {
                    Master.textoAviso.text = "You don't have money!"; 
                }

                if(Application.systemLanguage == SystemLanguage.Portuguese)
                {
                    Master.textoAviso.text = "Voce esta sem dinheiro!";
                }
                
            }

            EsSave();
        }
    }

    /// <summary>
    /// Items 1 to 6 map to fixed price and energy pairs; any other ID falls through to the warning
    /// branch.
    /// </summary>
    public void Energia(int itemID)//Metodo para atualizacao da fase Skill; esse sao as variaveis relativas a energia do jogador em cada um dos itens da loja de energia
    {
        // The cap only blocks buying at 100 or more, so a purchase can push energia past 100, for
        // example 95 plus 85 gives 180.
        if (itemID == 1 && Master.dinheiro >= 3 && Master.energia < 100)
        {
            Master.energia += 10;
            Master.dinheiro -= 3;

            EsSave();
        }
        else if (itemID == 2 && Master.dinheiro >= 8 && Master.energia < 100)
        {
            Master.energia += 30;
            Master.dinheiro -= 8;
            EsSave();
        }
        else if (itemID == 3 && Master.dinheiro >= 12 && Master.energia < 100)
        {
            Master.energia += 50;
            Master.dinheiro -= 12;

            EsSave();
        }
        else if (itemID == 4 && Master.dinheiro >= 20 && Master.energia < 100)
        {
            Master.energia += 65;
            Master.dinheiro -= 20;

            EsSave();
        }
        else if (itemID == 5 && Master.dinheiro >= 30 && Master.energia < 100)
        {
            Master.energia += 70;
            Master.dinheiro -= 30;

            EsSave();
        }
        else if (itemID == 6 && Master.dinheiro >= 50 && Master.energia < 100)
        {
            Master.energia += 85;
            Master.dinheiro -= 50;

            EsSave();
        }
        else
        {   
            // An unknown itemID while below 100 energy is reported as lack of money.
            if(Master.energia >= 100)
            {   
                Master.panelWarning.SetActive(true);

                if(Application.systemLanguage == SystemLanguage.English)
                {
                    Master.textoAviso.text = "You're full of energy!"; 
                }

                if(Application.systemLanguage == SystemLanguage.Portuguese)
                {
                    Master.textoAviso.text = "Energia cheia!";
                }
            }
            else
            {
                Master.panelWarning.SetActive(true);

                if(Application.systemLanguage == SystemLanguage.English)
                {
                    Master.textoAviso.text = "You have no money for this item!";
                }

                if(Application.systemLanguage == SystemLanguage.Portuguese)
                {
                    Master.textoAviso.text = "Voce nao tem dinheiro suficiente!";
                }
            }

            EsSave();
        }

        // Runs after every branch, so a successful purchase saves twice.
        EsSave();
        
    }

    /// <summary>
    /// Saves under the same keys that EsLoad reads back, so the keys must match in both methods.
    /// </summary>
    private void EsSave() //EsSave geral que seta os prefs do jogo que sai da home (assim e carregado illimitadas vezes) e os prefs que so podem ser alterados dentro do gameplay em si
    {
        ES2.Save(Master.energia, "esenergia");
        ES2.Save(Master.dinheiro, "esdinheiro");
        ES2.Save(Master.cargo, "escargo");
        ES2.Save(Master.carisma, "escarisma");
        ES2.Save(Master.inteligencia, "esinteligencia");
        ES2.Save(Master.forca, "esforca");
        ES2.Save(Master.dia, "esdia");
    }

    /// <summary>
    /// Loads esnome, which EsSave never writes, so that key has to be saved elsewhere before this
    /// is called.
    /// </summary>
    public void EsLoad() //Metodo que carrega os prefs se for fase Skill - Esses sao os que o jogador nao consegue reiniciar seja clicando no Iniciar Historia da Home ou fechando o app e reabrindo, somente na fase que return mainSkillPhase()(ultima fase do Skill) as variaveis sao restauradas - parte que impede o jogador de apertar tecla F5 e reiniciar as habilidade desbloqueadas, que deveriam ser acumuladas o jogo todo até o final.
    {

        Master.nome = ES2.Load<string>("esnome");
        Master.energia = ES2.Load<int>("esenergia"); 
        Master.dinheiro = ES2.Load<int>("esdinheiro");
        Master.cargo = ES2.Load<string>("escargo");
        Master.carisma = ES2.Load<int>("escarisma");
        Master.inteligencia = ES2.Load<int>("esinteligencia");
        Master.forca = ES2.Load<int>("esforca");
        Master.dia = ES2.Load<int>("esdia");
    }

    /// <summary>
    /// Resets the clicou parameter one second after it was raised; it is stopped if this object is
    /// disabled.
    /// </summary>
    IEnumerator desativarAnimacao() //corotina que serve para ativar a animacao de só piscar a caixa de texto que existe com a historia dispertada na fase e desativar ela em 1 segundo
    {
        yield return new WaitForSeconds(1f);
        // Clears clicou through SetBool, while the actions above set it with SetTrigger.
        anim.SetBool("clicou", false);

    }
}
