// Does the game's and Unity's part: opens About Us, prints what it shows, presses its buttons,
// then plays a rewarded video. The stand-ins' log lines show each step.
using System;
using UnityEngine;
using UnityEngine.UI;

Console.WriteLine("== Open About Us");
AboutUsDialog.Instance.ShowByAnim();
Transform panel = GameObject.Find("AboutUsDialog").transform;
foreach (string path in new[] { "Title/TxtTitle", "AboutQQ/TxtInfo", "AboutQQ/TxtValue", "AboutTel/TxtInfo", "AboutTel/TxtValue",
    "AboutEmail/TxtInfo", "AboutEmail/TxtValue", "TxtLorroFen", "BtnLorroFen/TxtBtn", "TxtVersion" })
{
    Console.WriteLine(path + ": " + panel.Find("Window/" + path).GetComponent<Text>().text);
}
foreach (string path in new[] { "AboutQQ/TxtValue", "AboutEmail/TxtValue", "AboutTel/TxtValue", "BtnClose" })
{
    Console.WriteLine("== Press " + path);
    panel.Find("Window/" + path).GetComponent<Button>().onClick.Invoke();
}
Console.WriteLine("About Us shown: " + panel.gameObject.activeSelf);

Console.WriteLine("== Rewarded video for 100 coins");
AboutUsDialog.Instance.ShowVideo("main", BounsTipsType.Money, 100, reward => Console.WriteLine("Reward: " + reward));
Console.WriteLine("Ad overlay shown: " + (GameObject.Find("AdDialog") != null));
