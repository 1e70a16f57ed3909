/*
 * Signs the local user in to the platform's social service at Start and, once that succeeds, loads
 * and logs the scores of the leaderboard whose id is GameData.Instance.leaderBoardID. ShowUI opens
 * the platform leaderboard view and reloads scores, and PostScore reports a score to that same id.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SocialPlatforms;
public class Leaderboard : MonoBehaviour
{

    ILeaderboard m_Leaderboard;

    void Awake() {

    }

    // Use this for initialization
    void Start()
    {
        Social.localUser.Authenticate(ProcessAuthentication);
    }


    void ProcessAuthentication(bool success)
    {
        if (success)
        {
            Debug.Log("Authenticated, checking scores...");
            DoLeaderboard();

        }
        else
            Debug.Log("Failed to authenticate");
    }
    void DoLeaderboard()
    {
        m_Leaderboard = Social.CreateLeaderboard();
        m_Leaderboard.id = GameData.Instance.leaderBoardID;
        // Scores arrive asynchronously; DidLoadLeaderboard reads them from m_Leaderboard, not from
        // the callback.
        m_Leaderboard.LoadScores(result => DidLoadLeaderboard(result));
    }

    void DidLoadLeaderboard(bool result)

    {
        Debug.Log("Received " + m_Leaderboard.scores.Length + " scores");

        foreach (IScore score in m_Leaderboard.scores)
        {
            Debug.Log(score);
        }
    }

    public void ShowUI()
    {
        Social.ShowLeaderboardUI();
        // m_Leaderboard is only assigned after a successful sign-in.
        if (m_Leaderboard != null)
            m_Leaderboard.LoadScores(result => DidLoadLeaderboard(result));

    }

    public void PostScore(int score)
    {
        Debug.Log("Reporting score " + score + " on leaderboard " + GameData.Instance.leaderBoardID);
        // Reporting does not check sign-in; the callback only logs the outcome.
        Social.ReportScore(score, GameData.Instance.leaderBoardID, success =>
        {
            Debug.Log(success ? "Reported score successfully" : "Failed to report score");
        });
    }
}
