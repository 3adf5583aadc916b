/*
 * Handles an activity panel where the player types an exchange code and sends it as a billing-card
 * command. Start and Update defer their work through Scheduler.Call, and Update toggles the reward
 * button by whether the trimmed input has text.
 */
using UnityEngine;

public class ExchangeReward : ActivityPanel
{
    const int CARD_TYPE = 0;

    public CButton rewardBtn;
    public UIInput input;

    static CButton.Click cdn;

    // Use this for initialization
    void Start()
    {
        Scheduler.Call(() =>
        {
			rewardBtn.ClickHandler += (sender) =>
			{
				string url = Logic.LocalConfigM.GetConfigValue("OfficialBBS");
				// Web player builds open the configured URL through browser JavaScript; other
				// platforms use OpenURL.
				if (Application.isWebPlayer)
					Application.ExternalEval(string.Format("window.open('{0}')", url));
				else
					Application.OpenURL(url);
			};

			InitImage();
			InitReward();
        });
    }

    // Update is called once per frame
    void Update()
    {
        Scheduler.Call(() =>
            {
                // Trimming makes whitespace-only input, such as "  ", count as empty.
                if (string.IsNullOrEmpty(input.text.Trim()))
                {
                    EnableRewardBtn(false);
                }
                else
                {
                    EnableRewardBtn(true);
                }
            });
    }

    protected override Logic.LPC.LPCValue GetRewardData()
    {
        return ScriptM.Formula<Logic.LPC.LPCValue>("CALC_EXCHANGE_CODE_REWARD");
    }

    protected override void GetReward()
    {
        string input_string = input.text.Trim();

        if (string.IsNullOrEmpty(input_string))
        {
            MessageM.ShowMessage(L.ExchangeReward_1);
            return;
        }

        // Clearing the field first means the next Update sees empty input again.
        input.text = string.Empty;
        Logic.Operation.CmdInputBillingCard.Go(input_string, CARD_TYPE);

        NewBie.RecordNewbieOp("GetActivityReward", "ExchangeReward");
    }

    public override void Init() { }
}
