/*
 * Connects UI buttons to the ad SDK. On start it registers the SDK listener, initialises the SDK,
 * and hooks the video, interstitial, banner and activation buttons. Increasemoney and
 * DisableButton are public so other code can call them. num starts at zero each time the component
 * loads.
 */
using UnityEngine;
using UnityEngine.UI;
using com.brirevio.ad;

public class ADManager : MonoBehaviour
{
    public GameObject playvideo;
    public GameObject playinsvideo;
    public GameObject banner;
    public GameObject Activation;
    public Text money;

    private int num;
    private Button playvideoBtn;

    // Start is called before the first frame update
    void Start()
    {
        BrireVioAds.getInstance().setlistener();
        BrireVioAds.getInstance().init();
        playvideoBtn = playvideo.GetComponent<Button>();
        playvideoBtn.onClick.AddListener(Video);
        Button playinsvideobtn = playinsvideo.GetComponent<Button>();
        playinsvideobtn.onClick.AddListener(InsVideo);
        Button bannerbtn = banner.GetComponent<Button>();
        bannerbtn.onClick.AddListener(showBanner);

        Button activationBtn = Activation.GetComponent<Button>();
        activationBtn.onClick.AddListener(ActivationButton);
        // The activation button starts hidden, so only the video button shows until DisableButton
        // swaps the two.
        Activation.SetActive(false);
    }


    private void Video()
    {
        BrireVioAds.getInstance().videoAds();
    }

    private void showBanner()
    {
        BrireVioAds.getInstance().BannerAds();
    }
    private void InsVideo()
    {
        BrireVioAds.getInstance().interstitialAds();
    }

    public void Increasemoney()
    {
        // Each call adds 100. For example, three calls show "Gold:300".
        num += 100;
        money.text = "Gold:" + num;
    }


    /// <summary>
    /// DisableButton and ActivationButton switch the two buttons so that only one of them is
    /// visible.
    /// </summary>
    public void DisableButton()
    {
        playvideo.SetActive(false);
        Activation.SetActive(true);
    }

    public void ActivationButton()
    {
        playvideo.SetActive(true);
        Activation.SetActive(false);
    }
}
