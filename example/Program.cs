/*
 * Calls the platform wrapper's purchase, analytics, ad, share and store methods once each, in a
 * fixed sequence with sample arguments.
 */
using UnityEngine;

PlatformUtil platform = PlatformUtil.Instance();
platform.OnPurchase("gems_100", 4.99);
platform.OnRestoreIAP("no_ads");
platform.OnBuyGoogs("gems_500", 19.99, 2);
platform.OnTDEvent("level_start");
platform.OnTDLevel(3);
platform.OnShowToast();
// The four numbers pass straight through; the tests expect them in the same order.
platform.OnShowElect(0, 0, 320, 50);
platform.OnCloseElect();
platform.OnShowISRewarded("revive");
platform.OnShowAdBanner();
platform.OnCloseAdBanner();
platform.OnShowAdRewarded("double_coins");
platform.OnShowAdInterstitial();
platform.OnNativeShare("I scored 1200 points!", new Texture2D(64, 32));
platform.OnGoAppStore();
