/*
 * Applies one language's UI text to a fixed set of menu labels and exposes that language through
 * static fields. A caller either passes a SystemLanguage to LanguageSetByCode or calls
 * LanguageSet, which forwards the device language from Application.systemLanguage.
 * LanguageSetByCode first records the language. It then walks an if/else chain in which the first
 * matching language writes its strings, and some font sizes, straight into Text components held by
 * the referenced menu objects. Finally it copies the chosen purchase-button caption onto every
 * item in the purchase list. GameLanguage and the two status strings are static, so any other code
 * can read them; they keep their initial values until the first call.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Holds references to the menu objects whose labels it rewrites. As public fields on a
/// MonoBehaviour they are serialized by Unity and are normally assigned in the Inspector. They are
/// dereferenced without null checks. A missing reference therefore throws a NullReferenceException
/// partway through a call, leaving the labels before that point already switched and the ones after
/// it unchanged.
/// </summary>
public class Localizing : MonoBehaviour
{
    /// <summary>
    /// Static, so it is shared by all instances and can be read without a reference to this
    /// component. It starts as English and is overwritten at the top of each LanguageSetByCode call
    /// with the exact value passed in. It can therefore hold a language that has no dedicated
    /// branch, for example Spanish, even though the English strings were the ones applied.
    /// </summary>
    public static SystemLanguage GameLanguage = SystemLanguage.English;

    /// <summary>
    /// Reached through its option entries (FishCoin_Double, Fish_MaxCount, FishCoin_Time and the
    /// rest). Each entry exposes TitleText, and some also expose ContentText and UpgradeBtnText,
    /// whose text and font sizes the branches below assign.
    /// </summary>
    public Laboratory_Menu Laboratory_Menu;
    /// <summary>
    /// Supplies the ad-removal item's title and button, the cloud notice label, and
    /// PurchaseItemList, which the loop after the language chain walks.
    /// </summary>
    public Purchase_Menu Purchase_Menu;
    /// <summary>
    /// Its caption labels receive the same strings as the matching Picture_Menu labels through
    /// chained assignments, so the two menus always show identical boast and close captions.
    /// </summary>
    public Boast_Menu Boast_Menu;
    public Reward_Menu Reward_Menu;
    public Finish_Menu Finish_Menu;
    public Picture_Menu Picture_Menu;
    public Option_Menu Option_Menu;
    /// <summary>
    /// Holds the hint and guide messages. Each branch sets their text only and never their font
    /// sizes.
    /// </summary>
    public DisplayTextPanel DisplayTextPanel;
    
    /// <summary>
    /// Not bound to any label here. These hold the in-progress text for saving and loading so other
    /// code can show it when needed. Both stay string.Empty until LanguageSetByCode runs, so
    /// reading them before the first call gives no visible status text.
    /// </summary>
    public static string saveIngText = string.Empty;
    /// <summary>
    /// Each branch assigns it right after the load button caption and in the same branch as
    /// saveIngText, so the two status strings always change together and never mix languages.
    /// </summary>
    public static string loadIngText = string.Empty;

    /// <summary>
    /// Follows the device's language setting rather than a stored choice. A device language without
    /// its own branch below ends up with the English text, while GameLanguage still records the
    /// device value.
    /// </summary>
    public void LanguageSet()
    {
        LanguageSetByCode(Application.systemLanguage);
    }

    /// <summary>
    /// Rewrites the labels in place rather than building a lookup table. Calling it again with
    /// another language replaces every string the branches assign. Only text and the listed font
    /// sizes change; anything not named in the taken branch keeps its current value. Apart from the
    /// serialized references it needs no setup, and it can be called any number of times.
    /// </summary>
    public void LanguageSetByCode(SystemLanguage systemLanguage)
    {
        // Set before any label is touched, so GameLanguage already reflects the request even if a
        // missing reference throws later in the method.
        GameLanguage = systemLanguage;

        // Branches are tested in order and only the first match runs. Each branch assigns the same
        // list of text fields, so a language added as another branch must set all of them.
        // Otherwise the labels it skips keep strings from whichever language ran before.
        if (systemLanguage == SystemLanguage.Korean)
        {
            Laboratory_Menu.FishCoin_Double.TitleText.text = "자동차 코인 2배 (5분)";
            Laboratory_Menu.Fish_MaxCount.TitleText.text = "자동차 최대수 증가";
            Laboratory_Menu.FishCoin_Time.TitleText.text = "자동차 코인 생성 시간 감소";
            Laboratory_Menu.FishEgg_MaxCount.TitleText.text = "자동차 생성 최대수 증가";
            Laboratory_Menu.FishEgg_Time.TitleText.text = "자동차 생성 시간 감소";
            Laboratory_Menu.FishLevel_Max.TitleText.text = "자동차 생성 최고 레벨";
            Laboratory_Menu.FishLevel_Min.TitleText.text = "자동차 생성 최저 레벨";
            DisplayTextPanel.FirstClickText.text = "같은 자동차를 터치해서 새로운 자동차를 탄생시켜보세요~";
            DisplayTextPanel.AquariumFishFullText.text = "트랙이 가득 찼습니다. 자동차 최대수를 증가시켜주세요~";
            DisplayTextPanel.CreateBaseFishText.text = "버튼을 클릭하여 자동차를 탄생시켜 주세요~";
            DisplayTextPanel.FinalLevelText.text = "이제, 모든 종류의 자동차를 이용하여 자신만의 트랙을 꾸며보세요~";
            DisplayTextPanel.LevelUpText.text = "자동차 생성 레벨을 올릴수 있습니다!";
           
            Laboratory_Menu.Auto_Time.TitleText.text = "자동 합치기 생성 시간 감소";
            Laboratory_Menu.FishCoin_Reward.TitleText.text = "코인 보상 받기";
            // Assignment chains evaluate right to left, so the reward and double-coin options both
            // receive the same string. The later pairs in each branch use the same pattern to keep
            // shared captions identical across menus.
            Laboratory_Menu.FishCoin_Reward.ContentText.text = Laboratory_Menu.FishCoin_Double.ContentText.text = "간단한 광고 시청";
            Laboratory_Menu.FishCoin_Reward.UpgradeBtnText.text = Laboratory_Menu.FishCoin_Double.UpgradeBtnText.text = "무 료";
            Purchase_Menu.AD_NO_Item_TitleText.text = "하단광고, 전면광고 제거";
            Purchase_Menu.AD_NO_Item.PurchaseBtnText.text = "구 매";
            Picture_Menu.BoastText.text = Boast_Menu.BoastText.text = "자랑 하기";
            Picture_Menu.CloseText.text = Boast_Menu.ClostText.text = "닫 기";
            Reward_Menu.CoinAskText.text = "간단한 광고를 보시고 보너스를 받으시겠습니까?";
            Finish_Menu.FinishYesText.text = Reward_Menu.CoinRewardYesText.text = "예";
            Finish_Menu.FinishCloseText.text = Reward_Menu.CoinRewardCloseText.text = "아니오";
            // The \n breaks in this string place the review prompt on fixed lines. This branch has
            // the only multi-line prompt and is also the only one that sets this label's font
            // size, just below.
            Reward_Menu.ReviewAskText.text = "재밋게 즐겨주셔서 너무 감사해요.\n더 나은 게임이 되도록 열심히 노력하겠습니다.\n리뷰하나 남겨주시면 정말 큰 힘이 됩니다. 부탁드려요. (*´-｀*)";
            Reward_Menu.ReviewRewardYesText.text = "확 인";
            Finish_Menu.FinishAskText.text = "종료하시겠습니까?";
            Picture_Menu.SaveText.text = Option_Menu.CloudSaveText.text = "저장하기";
            // Status text goes into the static fields instead of a label because no Text component
            // for it is referenced here.
            saveIngText = "저장중입니다.";
            Option_Menu.CloudLoadText.text = "불러오기";
            loadIngText = "로딩중입니다.";
            // One string feeds both the options menu and the purchase menu notice, so the two
            // cloud notices always match.
            Option_Menu.CloudNoticeText.text = Purchase_Menu.CloudNoticeText.text = "클라우드 저장 기능으로 데이터 손실을 방지하세요. (핸드폰 교체시 필수)";
            DisplayTextPanel.ViewSizeText.text = "나비가 많아서 복잡하신가요? 화면 크기를 조정해 보세요~";
            Finish_Menu.Recommend_Text.text = "[ 힐링아쿠아 ]도 한번 다운받아보세요~";
            // The only font size this branch sets. No other branch assigns ReviewAskText.fontSize,
            // so after switching from Korean to any other language the prompt keeps size 30.
            Reward_Menu.ReviewAskText.fontSize = 30;
        }
        else if (systemLanguage == SystemLanguage.Japanese)
        {
            // Japanese strings, followed by a block of font sizes that shrink the laboratory
            // labels.
            Laboratory_Menu.FishCoin_Double.TitleText.text = "自動車コイン2倍（5分）";
            Laboratory_Menu.Fish_MaxCount.TitleText.text = "自動車の最大数の増加";
            Laboratory_Menu.FishCoin_Time.TitleText.text = "自動車コイン生成時間の短縮";
            Laboratory_Menu.FishEgg_MaxCount.TitleText.text = "自動車生成の最大数の増加";
            Laboratory_Menu.FishEgg_Time.TitleText.text = "自動車の作成時間の短縮";
            Laboratory_Menu.FishLevel_Max.TitleText.text = "自動車の作成最高レベル";
            Laboratory_Menu.FishLevel_Min.TitleText.text = "自動車作成最低レベル";
            DisplayTextPanel.FirstClickText.text = "同じ車をタッチして、新しい車を誕生させてみよう~";
            DisplayTextPanel.AquariumFishFullText.text = "トラックがいっぱいです。自動車の最大数を増やしてください~";
            DisplayTextPanel.CreateBaseFishText.text = "ボタンをクリックして、自動車を作ってください~";
            DisplayTextPanel.FinalLevelText.text = "では、全種類の自動車を使って、自分のトラックをデザインしましょう~";
            DisplayTextPanel.LevelUpText.text = "自動車の作成レベルを向上できます!";

            Laboratory_Menu.Auto_Time.TitleText.text = "自動";
            Laboratory_Menu.FishCoin_Reward.TitleText.text = "コインを手に入れる";
            Laboratory_Menu.FishCoin_Reward.ContentText.text = Laboratory_Menu.FishCoin_Double.ContentText.text = "シンプルな広告を見る";
            Laboratory_Menu.FishCoin_Reward.UpgradeBtnText.text = Laboratory_Menu.FishCoin_Double.UpgradeBtnText.text = "無料";
            Purchase_Menu.AD_NO_Item_TitleText.text = "フルページおよび下部の広告を削除する";
            Purchase_Menu.AD_NO_Item.PurchaseBtnText.text = "購入する";
            Picture_Menu.BoastText.text = Boast_Menu.BoastText.text = "自慢する";
            Picture_Menu.CloseText.text = Boast_Menu.ClostText.text = "閉じる";
            Reward_Menu.CoinAskText.text = "シンプルな広告を見てボーナスを受け取りたいですか？";
            Finish_Menu.FinishYesText.text = Reward_Menu.CoinRewardYesText.text = "はい";
            Finish_Menu.FinishCloseText.text = Reward_Menu.CoinRewardCloseText.text = "いいえ";
            Reward_Menu.ReviewAskText.text = "貴重なフィードバックをお待ちしています";
            Reward_Menu.ReviewRewardYesText.text = "確定する";
            Finish_Menu.FinishAskText.text = "本当に閉じてよろしいですか？";
            Picture_Menu.SaveText.text = Option_Menu.CloudSaveText.text = "保存する";
            saveIngText = "保存中";
            Option_Menu.CloudLoadText.text = "読み込む";
            loadIngText = "読み込み中";
            Option_Menu.CloudNoticeText.text = Purchase_Menu.CloudNoticeText.text = "クラウドストレージを使って、データの損失を防ぎましょう（携帯電話を替える際に必要です）";
            DisplayTextPanel.ViewSizeText.text = "蝶の数が多過ぎて混乱していますか？スクリーンサイズを調節してみましょう";
            Finish_Menu.Recommend_Text.text = "[ヒリング・アクア]もダウンロードしてください ~";
            // Japanese sets the laboratory titles to 29, and the double-coin title and content
            // plus the reward content to 28. These sizes persist until another branch overwrites
            // them; the Korean branch sets none of them and the Chinese branch sets only one.
            Laboratory_Menu.FishCoin_Double.TitleText.fontSize = 28;
            Laboratory_Menu.FishCoin_Double.ContentText.fontSize = 28;
            Laboratory_Menu.FishCoin_Reward.TitleText.fontSize = 29;
            Laboratory_Menu.FishCoin_Reward.ContentText.fontSize = 28;
            Laboratory_Menu.Fish_MaxCount.TitleText.fontSize = 29;
            Laboratory_Menu.FishCoin_Time.TitleText.fontSize = 29;
            Laboratory_Menu.FishEgg_MaxCount.TitleText.fontSize = 29;
            Laboratory_Menu.FishEgg_Time.TitleText.fontSize = 29;
            Laboratory_Menu.FishLevel_Max.TitleText.fontSize = 29;
            Laboratory_Menu.FishLevel_Min.TitleText.fontSize = 29;
        }
        else if (systemLanguage == SystemLanguage.German)
        {
            // German strings. This branch sets the most font sizes of any branch, including the
            // button and cloud captions.
            Laboratory_Menu.FishCoin_Double.TitleText.text = "Verdoppelung der Automünzen (5 Min.)";
            Laboratory_Menu.Fish_MaxCount.TitleText.text = "Erhöhung der maximalen Anzahl der Fahrzeuge";
            Laboratory_Menu.FishCoin_Time.TitleText.text = "Reduzieren Sie die Zeit für die Generierung von Auto-Münzen";
            Laboratory_Menu.FishEgg_MaxCount.TitleText.text = "Erhöhen Sie die maximale Anzahl der Fahrzeuge.";
            Laboratory_Menu.FishEgg_Time.TitleText.text = "Reduzierung der Fahrzeuggenerierungszeit";
            Laboratory_Menu.FishLevel_Max.TitleText.text = "Maximale Fahrzeughöhe generieren";
            Laboratory_Menu.FishLevel_Min.TitleText.text = "Minimales Fahrzeugniveau generieren";
            DisplayTextPanel.FirstClickText.text = "Berühren Sie das gleiche Auto und erstellen Sie ein neues~";
            DisplayTextPanel.AquariumFishFullText.text = "Die Strecke ist voll. Bitte erhöhen Sie die Anzahl der maximalen Fahrzeuge~";
            DisplayTextPanel.CreateBaseFishText.text = "Klicken Sie auf die Schaltfläche, um ein Auto zu erstellen~";
            DisplayTextPanel.FinalLevelText.text = "Benutzen Sie jetzt alle Autos aller Art, um eine eigene Strecke zu entwerfen~";
            DisplayTextPanel.LevelUpText.text = "Sie können die Fahrzeuggeneration steigern!";
            
            Laboratory_Menu.Auto_Time.TitleText.text = "Reduce auto skill generation time";
            Laboratory_Menu.FishCoin_Reward.TitleText.text = "Erhalte Münzen";
            Laboratory_Menu.FishCoin_Reward.ContentText.text = Laboratory_Menu.FishCoin_Double.ContentText.text = "Schau eine kurze Werbung an";
            Laboratory_Menu.FishCoin_Reward.UpgradeBtnText.text = Laboratory_Menu.FishCoin_Double.UpgradeBtnText.text = "Kostenlos";
            Purchase_Menu.AD_NO_Item_TitleText.text = "Entferne ganzseitige Werbung und Werbung unten";
            Purchase_Menu.AD_NO_Item.PurchaseBtnText.text = "Kauf";
            Picture_Menu.BoastText.text = Boast_Menu.BoastText.text = "Stolz";
            Picture_Menu.CloseText.text = Boast_Menu.ClostText.text = "Schließen";
            Reward_Menu.CoinAskText.text = "Möchtest du eine kurze Werbung sehen und einen Bonus erhalten?";
            Finish_Menu.FinishYesText.text = Reward_Menu.CoinRewardYesText.text = "Ja";
            Finish_Menu.FinishCloseText.text = Reward_Menu.CoinRewardCloseText.text = "Nein";
            Reward_Menu.ReviewAskText.text = "Wir warten auf dein geschätztes Feedback ~";
            Reward_Menu.ReviewRewardYesText.text = "Bestätigen";
            Finish_Menu.FinishAskText.text = "Bis du sicher, dass du abbrechen willst?";
            Picture_Menu.SaveText.text = Option_Menu.CloudSaveText.text = "Speichern";
            saveIngText = "Speichert.";
            Option_Menu.CloudLoadText.text = "Laden";
            loadIngText = "Lädt.";
            Option_Menu.CloudNoticeText.text = Purchase_Menu.CloudNoticeText.text = "Verhindere Datenverlust mit Cloud-Speicherung. (Erforderlich bei Mobiltelefon-Wechsel)";
            DisplayTextPanel.ViewSizeText.text = "Hast du viele Schmetterlinge und findest es kompliziert? Versuche deine Bildschirmgröße zu verändern ~";
            Finish_Menu.Recommend_Text.text = "Bitte lade auch das [HealingAqua] ~";
            // The laboratory titles and contents are set to 29 here, the same values the English
            // branch uses, so switching between German and English leaves these sizes unchanged.
            Laboratory_Menu.FishCoin_Double.TitleText.fontSize = 29;
            Laboratory_Menu.FishCoin_Double.ContentText.fontSize = 29;
            Laboratory_Menu.FishCoin_Reward.TitleText.fontSize = 29;
            Laboratory_Menu.FishCoin_Reward.ContentText.fontSize = 29;
            Laboratory_Menu.Fish_MaxCount.TitleText.fontSize = 29;
            Laboratory_Menu.FishCoin_Time.TitleText.fontSize = 29;
            Laboratory_Menu.FishEgg_MaxCount.TitleText.fontSize = 29;
            Laboratory_Menu.FishEgg_Time.TitleText.fontSize = 29;
            Laboratory_Menu.FishLevel_Max.TitleText.fontSize = 29;
            Laboratory_Menu.FishLevel_Min.TitleText.fontSize = 29;
            // UpgradeBtnText sizes are set only in the German and Russian branches, both to 20.
            // The free-button caption therefore stays at 20 after switching from either of them to
            // a language whose branch leaves it alone.
            Laboratory_Menu.FishCoin_Double.UpgradeBtnText.fontSize = 20;
            Laboratory_Menu.FishCoin_Reward.UpgradeBtnText.fontSize = 20;
            Laboratory_Menu.Auto_Time.TitleText.fontSize = 29;

            // The chained assignment gives all three labels size 30. The review confirm label is
            // grouped with the two cloud notices only by size, not by content.
            Option_Menu.CloudNoticeText.fontSize = Reward_Menu.ReviewRewardYesText.fontSize = Purchase_Menu.CloudNoticeText.fontSize = 30;
            // German uses 25 for the cloud save and load captions, French and Russian use 20, and
            // the other branches leave them alone. For example, German followed by English keeps
            // 25, while German followed by French drops to 20.
            Option_Menu.CloudSaveText.fontSize = Option_Menu.CloudLoadText.fontSize = 25;
        }
        else if (systemLanguage == SystemLanguage.French)
        {
            // The \n forces the French double-coin title onto two lines at that point whatever the
            // label's width. The trailing spaces in these titles are part of the displayed
            // strings.
            Laboratory_Menu.FishCoin_Double.TitleText.text = "Doublez les pièces voiture \n(5 min.) ";
            Laboratory_Menu.Fish_MaxCount.TitleText.text = "Augmentez le nombre maximal de voitures. ";
            Laboratory_Menu.FishCoin_Time.TitleText.text = "Diminuez le temps de création des pièces voiture. ";
            Laboratory_Menu.FishEgg_MaxCount.TitleText.text = "Augmenter la création maximale du nombre de voitures. ";
            Laboratory_Menu.FishEgg_Time.TitleText.text = "Diminuez le temps de création d'une voiture. ";
            Laboratory_Menu.FishLevel_Max.TitleText.text = "Créez le niveau maximal de voitures. ";
            Laboratory_Menu.FishLevel_Min.TitleText.text = "Créez le niveau minimal de voitures. ";
            DisplayTextPanel.FirstClickText.text = "Touchez la même voiture pour en créer une nouvelle~";
            DisplayTextPanel.AquariumFishFullText.text = "La piste est remplie. Augmentez le nombre maximal de voitures~";
            DisplayTextPanel.CreateBaseFishText.text = "Cliquez sur le bouton pour créer une voiture~";
            DisplayTextPanel.FinalLevelText.text = "Maintenant, utilisez toutes les voitures de toutes les sortes pour créer une piste de votre cru~";
            DisplayTextPanel.LevelUpText.text = "Vous pouvez augmenter le niveau de création de voitures!";

            Laboratory_Menu.Auto_Time.TitleText.text = "automatique";
            Laboratory_Menu.FishCoin_Reward.TitleText.text = "Ontenir des pièces";
            Laboratory_Menu.FishCoin_Reward.ContentText.text = Laboratory_Menu.FishCoin_Double.ContentText.text = "Regardez une annonce simple";
            Laboratory_Menu.FishCoin_Reward.UpgradeBtnText.text = Laboratory_Menu.FishCoin_Double.UpgradeBtnText.text = "Gratuit";
            Purchase_Menu.AD_NO_Item_TitleText.text = "Supprimer l'annonce de page complète et l'annonce au bas";
            Purchase_Menu.AD_NO_Item.PurchaseBtnText.text = "Achat";
            Picture_Menu.BoastText.text = Boast_Menu.BoastText.text = "Offre";
            Picture_Menu.CloseText.text = Boast_Menu.ClostText.text = "Fermer";
            Reward_Menu.CoinAskText.text = "Voulez-vous voir une annonce simple et recevoir un bonus ?";
            Finish_Menu.FinishYesText.text = Reward_Menu.CoinRewardYesText.text = "Oui";
            Finish_Menu.FinishCloseText.text = Reward_Menu.CoinRewardCloseText.text = "Non";
            Reward_Menu.ReviewAskText.text = "Nous attendons vos commentaires précieux ~";
            Reward_Menu.ReviewRewardYesText.text = "Confirmer";
            Finish_Menu.FinishAskText.text = "Êtes-vous sûr de vouloir quitter ?";
            Picture_Menu.SaveText.text = Option_Menu.CloudSaveText.text = "Enregistrer";
            saveIngText = "Enregistrement";
            Option_Menu.CloudLoadText.text = "Charger";
            loadIngText = "Chargement.";
            Option_Menu.CloudNoticeText.text = Purchase_Menu.CloudNoticeText.text = "Éviter la perte de données avec le stockage en nuage. (Obligatoire pour un remplacement de téléphone portable)";
            DisplayTextPanel.ViewSizeText.text = "Avez-vous beaucoup de papillons et cela semble compliqué ? Essayez d'ajuster votre taille d'écran ~";
            Finish_Menu.Recommend_Text.text = "S'il vous plaît, téléchargez aussi [HealingAqua] ~";
            // Same 29-point laboratory sizes as German and English. Unlike those branches, this
            // one leaves Auto_Time and the upgrade buttons unsized.
            Laboratory_Menu.FishCoin_Double.TitleText.fontSize = 29;
            Laboratory_Menu.FishCoin_Double.ContentText.fontSize = 29;
            Laboratory_Menu.FishCoin_Reward.TitleText.fontSize = 29;
            Laboratory_Menu.FishCoin_Reward.ContentText.fontSize = 29;
            Laboratory_Menu.Fish_MaxCount.TitleText.fontSize = 29;
            Laboratory_Menu.FishCoin_Time.TitleText.fontSize = 29;
            Laboratory_Menu.FishEgg_MaxCount.TitleText.fontSize = 29;
            Laboratory_Menu.FishEgg_Time.TitleText.fontSize = 29;
            Laboratory_Menu.FishLevel_Max.TitleText.fontSize = 29;
            Laboratory_Menu.FishLevel_Min.TitleText.fontSize = 29;

            // Matches German's 30 for the notices and review confirm label. The save and load
            // captions below get 20 instead of German's 25.
            Option_Menu.CloudNoticeText.fontSize = Reward_Menu.ReviewRewardYesText.fontSize = Purchase_Menu.CloudNoticeText.fontSize = 30;
            Option_Menu.CloudSaveText.fontSize = Option_Menu.CloudLoadText.fontSize = 20;
        }
        else if (systemLanguage == SystemLanguage.Russian)
        {
            // Russian strings, followed by the widest range of per-label font sizes, because
            // several of these titles run long.
            Laboratory_Menu.FishCoin_Double.TitleText.text = "Удвойте автомобильные монеты (5 минут)";
            Laboratory_Menu.Fish_MaxCount.TitleText.text = "Увеличьте максимальное количество автомобилей";
            Laboratory_Menu.FishCoin_Time.TitleText.text = "Уменьшите время создания автомобильных монет";
            Laboratory_Menu.FishEgg_MaxCount.TitleText.text = "Увеличьте максимальное количество создаваемых автомобилей";
            Laboratory_Menu.FishEgg_Time.TitleText.text = "Уменьшите время создания автомобилей";
            Laboratory_Menu.FishLevel_Max.TitleText.text = "Создайте максимальный уровень автомобилей";
            Laboratory_Menu.FishLevel_Min.TitleText.text = "Создайте минимальный уровень автомобилей";
            DisplayTextPanel.FirstClickText.text = "Коснитесь того же автомобиля и создайте новый~";
            DisplayTextPanel.AquariumFishFullText.text = "Трасса полна. Увеличьте число максимальных автомобилей~";
            DisplayTextPanel.CreateBaseFishText.text = "Нажмите на кнопку, чтобы создать автомобиль~";
            DisplayTextPanel.FinalLevelText.text = "Теперь, используйте автомобили всех видов, чтобы разработать собственную трассу~";
            DisplayTextPanel.LevelUpText.text = "Вы можете повысить уровень создания автомобилей!";

            Laboratory_Menu.Auto_Time.TitleText.text = "автоматический";
            Laboratory_Menu.FishCoin_Reward.TitleText.text = "Зарабатывайте монеты";
            Laboratory_Menu.FishCoin_Reward.ContentText.text = Laboratory_Menu.FishCoin_Double.ContentText.text = "Посмотреть простую рекламу";
            Laboratory_Menu.FishCoin_Reward.UpgradeBtnText.text = Laboratory_Menu.FishCoin_Double.UpgradeBtnText.text = "Бесплатно";
            Purchase_Menu.AD_NO_Item_TitleText.text = "Убрать полноэкранную рекламу и рекламу в нижней части экрана";
            Purchase_Menu.AD_NO_Item.PurchaseBtnText.text = "Купить";
            Picture_Menu.BoastText.text = Boast_Menu.BoastText.text = "Похвастаться";
            Picture_Menu.CloseText.text = Boast_Menu.ClostText.text = "Закрыть";
            Reward_Menu.CoinAskText.text = "Хотите просмотреть простую рекламу и получить бонус?";
            Finish_Menu.FinishYesText.text = Reward_Menu.CoinRewardYesText.text = "Да";
            Finish_Menu.FinishCloseText.text = Reward_Menu.CoinRewardCloseText.text = "Нет";
            Reward_Menu.ReviewAskText.text = "Ваш отзыв очень важен для нас ~";
            Reward_Menu.ReviewRewardYesText.text = "Подтвердить";
            Finish_Menu.FinishAskText.text = "Вы уверены, что хотите выйти?";
            Picture_Menu.SaveText.text = Option_Menu.CloudSaveText.text = "Сохранить";
            saveIngText = "Сохранение.";
            Option_Menu.CloudLoadText.text = "Загрузить";
            loadIngText = "Загрузка.";
            Option_Menu.CloudNoticeText.text = Purchase_Menu.CloudNoticeText.text = "Предотвратите потерю данных при помощи облачного хранилища данных. (Требуется при замене мобильного телефона)";
            DisplayTextPanel.ViewSizeText.text = "У вас много бабочка  и вы запутались? Попробуйте отрегулировать размер экрана ~";
            Finish_Menu.Recommend_Text.text = "Пожалуйста, загрузите также [Исцеляющая вода] ~";
            Laboratory_Menu.FishCoin_Double.TitleText.fontSize = 29;
            Laboratory_Menu.FishCoin_Double.ContentText.fontSize = 28;
            Laboratory_Menu.FishCoin_Reward.TitleText.fontSize = 29;
            Laboratory_Menu.FishCoin_Reward.ContentText.fontSize = 28;
            Laboratory_Menu.Fish_MaxCount.TitleText.fontSize = 29;
            Laboratory_Menu.FishCoin_Time.TitleText.fontSize = 29;
            // This branch is the only one that sets the maximum-count title to 22, below its other
            // titles. It also sets the two level titles to 27.
            Laboratory_Menu.FishEgg_MaxCount.TitleText.fontSize = 22;
            Laboratory_Menu.FishEgg_Time.TitleText.fontSize = 29;
            Laboratory_Menu.FishLevel_Max.TitleText.fontSize = 27;
            Laboratory_Menu.FishLevel_Min.TitleText.fontSize = 27;
            Laboratory_Menu.FishCoin_Double.UpgradeBtnText.fontSize = 20;
            Laboratory_Menu.FishCoin_Reward.UpgradeBtnText.fontSize = 20;

            // Russian also resizes the picture-menu captions to 30 and, a few lines below, the
            // boast-menu captions to 28. No other branch sets these, so they keep those sizes
            // after a later switch to any language.
            Picture_Menu.CloseText.fontSize = Picture_Menu.SaveText.fontSize = Picture_Menu.BoastText.fontSize = 30;
 
            Option_Menu.CloudSaveText.fontSize = Option_Menu.CloudLoadText.fontSize = 20;
            Option_Menu.CloudNoticeText.fontSize = Purchase_Menu.CloudNoticeText.fontSize = 30;
            // Russian uses 25 here, where the German and French branches use 30.
            Reward_Menu.ReviewRewardYesText.fontSize = 25;
            Boast_Menu.BoastText.fontSize = Boast_Menu.ClostText.fontSize = 28;
        }
        else if (systemLanguage == SystemLanguage.ChineseSimplified || systemLanguage == SystemLanguage.ChineseTraditional || systemLanguage == SystemLanguage.Chinese)
        {
            Laboratory_Menu.FishCoin_Double.TitleText.text = "雙倍汽車幣（持續 5 分鐘）";
            Laboratory_Menu.Fish_MaxCount.TitleText.text = "提升汽車數量上限";
            Laboratory_Menu.FishCoin_Time.TitleText.text = "縮短汽車幣生成時間";
            Laboratory_Menu.FishEgg_MaxCount.TitleText.text = "提升汽車製造數量上限";
            Laboratory_Menu.FishEgg_Time.TitleText.text = "縮短汽車製造時間";
            Laboratory_Menu.FishLevel_Max.TitleText.text = "汽車製造最高級別";
            Laboratory_Menu.FishLevel_Min.TitleText.text = "汽車製造最低級別";
            DisplayTextPanel.FirstClickText.text = "點擊汽車來製造一輛相同的新車~";
            DisplayTextPanel.AquariumFishFullText.text = "賽道已滿。請提升汽車數量上限~";
            DisplayTextPanel.CreateBaseFishText.text = "點擊按鈕製造汽車~";
            DisplayTextPanel.FinalLevelText.text = "現在，使用各種汽車來佈局屬於您自己的賽道吧~";
            DisplayTextPanel.LevelUpText.text = "您可以提升汽車製造等級!";

            Laboratory_Menu.Auto_Time.TitleText.text = "自動";
            Laboratory_Menu.FishCoin_Reward.TitleText.text = "得到硬幣";
            Laboratory_Menu.FishCoin_Reward.ContentText.text = Laboratory_Menu.FishCoin_Double.ContentText.text = "觀看一個簡單的廣告";
            Laboratory_Menu.FishCoin_Reward.UpgradeBtnText.text = Laboratory_Menu.FishCoin_Double.UpgradeBtnText.text = "免費";
            Purchase_Menu.AD_NO_Item_TitleText.text = "移除全頁廣告和底部廣告";
            Purchase_Menu.AD_NO_Item.PurchaseBtnText.text = "購買";
            Picture_Menu.BoastText.text = Boast_Menu.BoastText.text = "誇耀";
            Picture_Menu.CloseText.text = Boast_Menu.ClostText.text = "關閉";
            Reward_Menu.CoinAskText.text = "您想看一個簡單的廣告和得到獎分嗎？";
            Finish_Menu.FinishYesText.text = Reward_Menu.CoinRewardYesText.text = "是";
            Finish_Menu.FinishCloseText.text = Reward_Menu.CoinRewardCloseText.text = "否";
            Reward_Menu.ReviewAskText.text = "我們會等待您的寶貴意見〜";
            Reward_Menu.ReviewRewardYesText.text = "確認";
            Finish_Menu.FinishAskText.text = "您確定要退出？";
            Picture_Menu.SaveText.text = Option_Menu.CloudSaveText.text = "保存";
            saveIngText = "保存中。";
            Option_Menu.CloudLoadText.text = "載入";
            loadIngText = "正在載入中。";
            Option_Menu.CloudNoticeText.text = Purchase_Menu.CloudNoticeText.text = "以雲存儲防止資料丟失。（手機更換時所需）";
            DisplayTextPanel.ViewSizeText.text = "您有很多蝴蝶和感覺心情久久不能平靜？嘗試調整螢幕尺寸〜";
            // The \n puts the recommendation on two lines so the bracketed name starts a line of
            // its own.
            Finish_Menu.Recommend_Text.text = "還請下載\n[ 治愈系水族館 ]〜";

            // The only font size this branch sets, 33. Every other laboratory size stays at
            // whatever a previous call or the scene left it.
            Laboratory_Menu.FishCoin_Double.TitleText.fontSize = 33;
        }
        else
        {
            // Fallback for English and every language not matched above, including unsupported
            // device languages passed through LanguageSet.
            Laboratory_Menu.FishCoin_Double.TitleText.text = "Double the car coins (5 mins)";
            Laboratory_Menu.Fish_MaxCount.TitleText.text = "Increase the maximum number of cars";
            Laboratory_Menu.FishCoin_Time.TitleText.text = "Reduce car coin generation time";
            Laboratory_Menu.FishEgg_MaxCount.TitleText.text = "Increase the maximum generation number of cars";
            Laboratory_Menu.FishEgg_Time.TitleText.text = "Reduce car generation time";
            Laboratory_Menu.FishLevel_Max.TitleText.text = "Generate maximum car level";
            Laboratory_Menu.FishLevel_Min.TitleText.text = "Generate minimum car level";
            DisplayTextPanel.FirstClickText.text = "Touch the same car and create a new one~";
            DisplayTextPanel.AquariumFishFullText.text = "The track is full. Please increase the number of the maximum cars~";
            DisplayTextPanel.CreateBaseFishText.text = "Click on the button to create a car~";
            DisplayTextPanel.FinalLevelText.text = "Now, use all the cars of every kind to design a track of your own~";
            DisplayTextPanel.LevelUpText.text = "You can raise the car generation level!";

            Laboratory_Menu.Auto_Time.TitleText.text = "Reduce auto skill generation time";
            Laboratory_Menu.FishCoin_Reward.TitleText.text = "Get coins";
            Laboratory_Menu.FishCoin_Reward.ContentText.text = Laboratory_Menu.FishCoin_Double.ContentText.text = "Watch a simple ad";
            Laboratory_Menu.FishCoin_Reward.UpgradeBtnText.text = Laboratory_Menu.FishCoin_Double.UpgradeBtnText.text = "Free";
            Purchase_Menu.AD_NO_Item_TitleText.text = "Remove full-page ad and\u00A0bottom ad";
            Purchase_Menu.AD_NO_Item.PurchaseBtnText.text = "Purchase";
            Picture_Menu.BoastText.text = Boast_Menu.BoastText.text = "Boast";
            Picture_Menu.CloseText.text = Boast_Menu.ClostText.text = "Close";
            Reward_Menu.CoinAskText.text = "Would you like to see a simple ad and receive a bonus?";
            Finish_Menu.FinishYesText.text = Reward_Menu.CoinRewardYesText.text = "Yes";
            Finish_Menu.FinishCloseText.text = Reward_Menu.CoinRewardCloseText.text = "No";
            Reward_Menu.ReviewAskText.text = "We will wait for your valued feedback ~";
            Reward_Menu.ReviewRewardYesText.text = "Confirm";
            Finish_Menu.FinishAskText.text = "Are you sure you want to quit?";
            Picture_Menu.SaveText.text = Option_Menu.CloudSaveText.text = "Save";
            saveIngText = "Saving.";
            Option_Menu.CloudLoadText.text = "Load";
            loadIngText = "Loading.";
            Option_Menu.CloudNoticeText.text = Purchase_Menu.CloudNoticeText.text = "Prevent data loss with cloud storage. (Required for cell phone replacement)";
            DisplayTextPanel.ViewSizeText.text = "Do you have a lot of butterfly and feel complicated? Try adjusting your screen size ~";
            Finish_Menu.Recommend_Text.text = "Please also download the [HealingAqua] ~";
            // Besides the usual laboratory sizes, this branch also sets the Auto_Time title to 29,
            // which only the German branch does as well.
            Laboratory_Menu.FishCoin_Double.TitleText.fontSize = 29;
            Laboratory_Menu.FishCoin_Double.ContentText.fontSize = 29;
            Laboratory_Menu.FishCoin_Reward.TitleText.fontSize = 29;
            Laboratory_Menu.FishCoin_Reward.ContentText.fontSize = 29;
            Laboratory_Menu.Fish_MaxCount.TitleText.fontSize = 29;
            Laboratory_Menu.FishCoin_Time.TitleText.fontSize = 29;
            Laboratory_Menu.FishEgg_MaxCount.TitleText.fontSize = 29;
            Laboratory_Menu.FishEgg_Time.TitleText.fontSize = 29;
            Laboratory_Menu.FishLevel_Max.TitleText.fontSize = 29;
            Laboratory_Menu.FishLevel_Min.TitleText.fontSize = 29;
            Laboratory_Menu.Auto_Time.TitleText.fontSize = 29;
        }

        // Runs after whichever branch was taken, so it copies that branch's purchase caption;
        // after the German branch, for example, every item gets "Kauf". An empty list skips the
        // loop, and each item must have a non-null PurchaseBtnText.
        for (int i = 0; i < Purchase_Menu.PurchaseItemList.Count; i++)
        {
            // Reading from AD_NO_Item keeps a single source for the caption, so the branches set
            // only that one button. If AD_NO_Item is also in the list, that element simply gets
            // its own text back.
            Purchase_Menu.PurchaseItemList[i].PurchaseBtnText.text = Purchase_Menu.AD_NO_Item.PurchaseBtnText.text;
        }
    }
}
