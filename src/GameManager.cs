/*
 * Drives a paged guide screen with optional StartApp ads. Start shows the first panel and, when
 * EnableAds is set, initializes the wrapper and preloads an ad. OnStart reveals the second panel,
 * shows the first page through NextPage(0), and with ads on adds a bottom banner and starts a
 * repeating interstitial loop. NextPage changes PageNumber, whose setter enables or disables the
 * left and right buttons at the ends of _infoText.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class GameManager : MonoBehaviour
{
    public bool EnableAds;
    [SerializeField] private Vector2 _adsDelayRange;
    [SerializeField] private GameObject _panel1;
    [SerializeField] private GameObject _panel2;
    [SerializeField] private GameObject _buttonsPanel;
    [SerializeField] private Button _leftButton, _rightButton;
    [SerializeField] private Text _guideText;
    [SerializeField] private string[] _infoText;
    private bool _splashShown;

    private int _pageNumber;
    /// <summary>
    /// The setter does not clamp the value. Callers must keep it within 0 to _infoText.Length - 1,
    /// and disabling the button at each end helps keep it there.
    /// </summary>
    public int PageNumber
    {
        get => _pageNumber;
        set
        {
            _pageNumber = value;

            if (_pageNumber == 0)
            {
                _leftButton.interactable = false;
                _rightButton.interactable = true;
            }
            else if (_pageNumber == _infoText.Length - 1)
            {
                _rightButton.interactable = false;
                _leftButton.interactable = true;
            }
            else
            {
                _leftButton.interactable = true;
                _rightButton.interactable = true;
            }
        }
    }

    void Start()
    {
        _panel1.SetActive(true);
        _panel2.SetActive(false);
        _buttonsPanel.SetActive(true);

        if (EnableAds)
        {
            StartApp.StartAppWrapper.init();
            StartApp.StartAppWrapper.loadAd();
        }
    }

    public void NextPage(int value)
    {
        // The integer Random.Range excludes its maximum, so n is 0 to 3 and an interstitial shows
        // on about one page turn in four.
        var n = UnityEngine.Random.Range(0, 4);

        PageNumber += value;
        _guideText.text = _infoText[PageNumber];

        if (n == 0 && EnableAds)
        {
            ShowInterstitial();
        }
    }

    public void OnStart()
    {
        _panel2.SetActive(true);
        _buttonsPanel.SetActive(false);
        NextPage(0);

        if (EnableAds)
        {
            ShowBanner(StartApp.StartAppWrapper.BannerPosition.BOTTOM);

            // The delay is picked once and truncated to whole seconds. Every repeat of the loop
            // reuses it.
            StartCoroutine(AutoInter((int)UnityEngine.Random.Range(_adsDelayRange.x, _adsDelayRange.y)));
        }
    }

    void OnGUI()
    {
        if (EnableAds && !_splashShown)
        {
            // The flag is set first because OnGUI can run several times per frame, and the splash
            // should be requested only once.
            _splashShown = true;
            StartApp.StartAppWrapper.showSplash();
        }
    }

    void ShowInterstitial()
    {
        StartApp.StartAppWrapper.showAd();
        // Reloading right after showing means the next interstitial is ready.
        StartApp.StartAppWrapper.loadAd();
    }

    void ShowBanner(StartApp.StartAppWrapper.BannerPosition position)
    {
        StartApp.StartAppWrapper.addBanner(StartApp.StartAppWrapper.BannerType.AUTOMATIC, position);
    }

    IEnumerator AutoInter(int delay)
    {
        yield return new WaitForSeconds(delay);
        ShowInterstitial();
        // The coroutine restarts itself with the same delay, so interstitials keep coming for as
        // long as this component runs coroutines.
        StartCoroutine(AutoInter(delay));
    }
}
