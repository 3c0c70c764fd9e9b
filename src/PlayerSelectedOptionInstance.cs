/*
 * Firebase-backed record of a player's chosen answer, stored as an answer key and an AnswerTypes
 * value. The getters read the children that SetupChildren creates, so they throw if read before it
 * runs.
 */
using Firebase;

public class PlayerSelectedOptionInstance : FirebaseClassObject
{
   public FirebaseSingleValue<string> AnswerKeyFirebase;
   public FirebaseSingleEnumValue<AnswerTypes> AnswerTypeFirebase;

   public PlayerSelectedOptionInstance(bool isDummyObject, string pathWithName, string objectName) :
      base(isDummyObject, pathWithName, objectName) { }

   public string AnswerKey { get { return AnswerKeyFirebase.Value; } }
   public AnswerTypes AnswerType { get { return AnswerTypeFirebase.ValueAsEnum; } }
   public override void SetupChildren()
   {
      AnswerKeyFirebase = CreateChildObject<FirebaseSingleValue<string>>("AnswerKey");
      AnswerTypeFirebase = CreateChildObject<FirebaseSingleEnumValue<AnswerTypes>>("AnswerType");
   }
}
