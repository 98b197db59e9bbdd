/*
 * Drives a five-day sequence of chores, one step at a time from Update. Each day has its own
 * counter: count_1 starts at 0 and the others at -1, so a day's switch matches no case until the
 * previous day, on waking, moves it to 0 and its own counter to 7, past every case. Within a day,
 * steps 0 to 4 show an objective and enable one object's collider until that object's component
 * reports done. Step 5 raises makeNight and clears that day's done flags. Step 6 waits for the
 * energy slider to fall below 10 and for the wake-up object to report done.
 */
using UnityEngine;
using UnityEngine.UI;

public class StoryFlow : MonoBehaviour
{
    /// <summary>
    /// These are the interaction targets. Start turns off every one of their box colliders, and
    /// Update turns on only the one the current step needs. Several targets, such as the bed, coat
    /// closet and playground, serve more than one day.
    /// </summary>
    public GameObject kitchen_counter, coat_closet, bed, living_room, lunch_table, friends_desk, water_fountain, sink, shade, playground, teachers_desk;
    /// <summary>
    /// These are the day step counters. count_1 defaults to 0 so the first day begins at once,
    /// while -1 keeps later days idle. Values 0 to 6 are active steps, and 7 means that day is
    /// finished.
    /// </summary>
    public int count_1, count_2 = -1, count_3 = -1, count_4 = -1, count_5 = -1;
    public Text objective_text;
    /// <summary>
    /// energy_bar must carry a Slider, which is read during the night step. wake_up must carry a
    /// BoxCollider and a WakeUp component.
    /// </summary>
    public GameObject energy_bar, wake_up;
    /// <summary>
    /// Shows the wake-up prompt during a night step and is cleared once the player wakes.
    /// </summary>
    public GUIText dialogue;

    void Start()
    {
        // Every collider starts off, so no task can be triggered until its step in Update enables
        // it.
        kitchen_counter.GetComponent<BoxCollider>().enabled = false;
        coat_closet.GetComponent<BoxCollider>().enabled = false;
        bed.GetComponent<BoxCollider>().enabled = false;
        living_room.GetComponent<BoxCollider>().enabled = false;
        lunch_table.GetComponent<BoxCollider>().enabled = false;
        friends_desk.GetComponent<BoxCollider>().enabled = false;
        water_fountain.GetComponent<BoxCollider>().enabled = false;
        sink.GetComponent<BoxCollider>().enabled = false;
        shade.GetComponent<BoxCollider>().enabled = false;
        playground.GetComponent<BoxCollider>().enabled = false;
        teachers_desk.GetComponent<BoxCollider>().enabled = false;
        wake_up.GetComponent<BoxCollider>().enabled = false;
    }

    // Update is called once per frame
    void Update()
    {
        // All five switches run in order every frame. When one day's step 6 sets the next counter
        // to 0, that day's first step is shown in the same frame.
        switch(count_1)
        {
            case 0:
                // makeSick is raised on every frame this case runs, including the frame the lunch
                // step completes, not just once.
                EventManager.TriggerEvent("makeSick");

                // Waiting branch: the objective text and collider are reapplied each frame until
                // the PackLunch component sets done.
                if (kitchen_counter.GetComponent<PackLunch>().done == false)
                {
                    objective_text.GetComponent<Text>().text = "Pack your lunch for the day in the kitchen.";
                    kitchen_counter.GetComponent<BoxCollider>().enabled = true;
                }
                else
                {
                    // Completion branch: the prompt is cleared and the collider shut before
                    // advancing, so this object can't be used again until a later step enables it.
                    // done stays true until case 5 clears it.
                    objective_text.GetComponent<Text>().text = string.Empty;
                    kitchen_counter.GetComponent<BoxCollider>().enabled = false;
                    kitchen_counter.GetComponent<PackLunch>().done = true;
                    // The new value is acted on next frame, since this switch has already chosen
                    // its case, so at most one step of a day completes per frame.
                    count_1++;
                }
                break;
            case 1:
                if (coat_closet.GetComponent<DressWarm>().done == false)
                {
                    objective_text.GetComponent<Text>().text = "Stop by the coat closet by the front door.";
                    coat_closet.GetComponent<BoxCollider>().enabled = true;
                }
                else
                {
                    objective_text.GetComponent<Text>().text = string.Empty;
                    coat_closet.GetComponent<BoxCollider>().enabled = false;
                    coat_closet.GetComponent<DressWarm>().done = true;
                    // dressed is cleared so the coat closet starts fresh when the third day reuses
                    // it as its first step.
                    coat_closet.GetComponent<DressWarm>().dressed = false;
                    count_1++;
                }
                break;
            case 2:
                // The playground's collider has been off since Start, so it can only be reached
                // once the coat closet step has finished.
                if (playground.GetComponent<Exercise>().done == false)
                {
                    objective_text.GetComponent<Text>().text = "Play on the playground with your friends.";
                    playground.GetComponent<BoxCollider>().enabled = true;
                }
                else
                {
                    objective_text.GetComponent<Text>().text = string.Empty;
                    playground.GetComponent<BoxCollider>().enabled = false;
                    playground.GetComponent<Exercise>().done = true;
                    // played is reset because the playground is reused as the third day's step 2.
                    playground.GetComponent<Exercise>().played = false;
                    count_1++;
                }
                break;
            case 3:
                if (water_fountain.GetComponent<DrinkWater>().done == false)
                {
                    objective_text.GetComponent<Text>().text = "You're feeling thirsty.";
                    water_fountain.GetComponent<BoxCollider>().enabled = true;
                }
                else
                {
                    objective_text.GetComponent<Text>().text = string.Empty;
                    water_fountain.GetComponent<BoxCollider>().enabled = false;
                    water_fountain.GetComponent<DrinkWater>().done = true;
                    // drank is reset since the fountain returns as step 2 of the fourth day.
                    water_fountain.GetComponent<DrinkWater>().drank = false;
                    count_1++;
                }
                break;
            case 4:
                // The bed ends every day. Later days rely on the previous day's case 5 having set
                // its done flag back to false, so this step waits for a new sleep.
                if (bed.GetComponent<GoToSleep>().done == false)
                {
                    objective_text.GetComponent<Text>().text = "You're feeling sleepy after a long day.";
                    bed.GetComponent<BoxCollider>().enabled = true;
                }
                else
                {
                    objective_text.GetComponent<Text>().text = string.Empty;
                    bed.GetComponent<BoxCollider>().enabled = false;
                    bed.GetComponent<GoToSleep>().done = true;
                    // slept is reset because the bed is every day's step 4 and must register a
                    // fresh sleep each time.
                    bed.GetComponent<GoToSleep>().slept = false;
                    count_1++;
                }
                break;
            case 5:
                // This case runs for a single frame, since the counter advances right after.
                // makeNight is handled by EnergyBars.toNight, which spawns nightmares from the
                // current energy.
                EventManager.TriggerEvent("makeNight");

                count_1++;
                // Clearing these done flags lets the same objects hold their steps again when
                // later days use them. Without it, a reused object would count as already done and
                // its step would be skipped at once.
                kitchen_counter.GetComponent<PackLunch>().done = false;
                coat_closet.GetComponent<DressWarm>().done = false;
                playground.GetComponent<Exercise>().done = false;
                water_fountain.GetComponent<DrinkWater>().done = false;
                bed.GetComponent<GoToSleep>().done = false;
                break;
            case 6:
                // Nothing happens in this case until energy drops below 10; EnergyBars lowers it
                // through its throw and hit handlers.
                if (energy_bar.GetComponent<Slider>().value < 10)
                {
                    Debug.Log("out of energy");

                    // The prompt and collider are set again each frame while energy stays low. If
                    // energy rises back to 10 or more before waking, this case stops checking
                    // WakeUp but leaves the collider enabled.
                    wake_up.GetComponent<BoxCollider>().enabled = true;
                    dialogue.text = "Go back to bed to wake up.";

                    // Waking ends the day: WakeUp.done is cleared for the next night, count_1
                    // moves to 7, which matches no case, and count_2 moves from -1 to 0 to start
                    // the second day.
                    if (wake_up.GetComponent<WakeUp>().done == true)
                    {
                        // The wake-up collider is shut again so it can't be used until the next
                        // night's energy check.
                        wake_up.GetComponent<BoxCollider>().enabled = false;
                        objective_text.GetComponent<Text>().text = string.Empty;
                        dialogue.text = string.Empty;
                        wake_up.GetComponent<WakeUp>().done = false;
                        count_1++;
                        count_2++;
                    }
                }
                break;
        }
        // Second day: friends, lunch, shade, sink and bed, then night and waking. The day is idle
        // while count_2 is -1 or 7.
        switch (count_2)
        {
            // Entered on the same frame count_1 finished waking, so this objective replaces the
            // one cleared a moment earlier in the first day's case 6.
            case 0:
                
                if (friends_desk.GetComponent<TalkToFriends>().done == false)
                {
                    objective_text.GetComponent<Text>().text = "Your friends want to hang out in the classroom.";
                    friends_desk.GetComponent<BoxCollider>().enabled = true;
                }
                else
                {
                    objective_text.GetComponent<Text>().text = string.Empty;
                    friends_desk.GetComponent<BoxCollider>().enabled = false;
                    friends_desk.GetComponent<TalkToFriends>().done = true;
                    // conversed is reset because the friends' desk returns as the fourth day's
                    // step 1.
                    friends_desk.GetComponent<TalkToFriends>().conversed = false;
                    count_2++;
                }
                break;
            case 1:
                // The lunch table reappears as the fifth day's step 1, after case 5 here clears
                // its done flag.
                if (lunch_table.GetComponent<LunchTable>().done == false)
                {
                    objective_text.GetComponent<Text>().text = "Head to the cafeteria for some lunch.";
                    lunch_table.GetComponent<BoxCollider>().enabled = true;
                }
                else
                {
                    objective_text.GetComponent<Text>().text = string.Empty;
                    lunch_table.GetComponent<BoxCollider>().enabled = false;
                    lunch_table.GetComponent<LunchTable>().done = true;
                    count_2++;
                }
                break;
            case 2:
                if (shade.GetComponent<RestInShade>().done == false)
                {
                    objective_text.GetComponent<Text>().text = "Your friends are playing but you are worn out. Go to the shaded area on the playground.";
                    shade.GetComponent<BoxCollider>().enabled = true;
                }
                else
                {
                    objective_text.GetComponent<Text>().text = string.Empty;
                    shade.GetComponent<BoxCollider>().enabled = false;
                    shade.GetComponent<RestInShade>().done = true;
                    // rested is reset because the shade is used again as the fifth day's step 2.
                    shade.GetComponent<RestInShade>().rested = false;
                    count_2++;
                }
                break;
            case 3:
                if (sink.GetComponent<WashHands>().done == false)
                {
                    objective_text.GetComponent<Text>().text = "Your hands have germs on them. Find a sink.";
                    sink.GetComponent<BoxCollider>().enabled = true;
                }
                else
                {
                    objective_text.GetComponent<Text>().text = string.Empty;
                    sink.GetComponent<BoxCollider>().enabled = false;
                    sink.GetComponent<WashHands>().done = true;
                    // washed is reset since the sink is also the fourth day's step 3.
                    sink.GetComponent<WashHands>().washed = false;
                    count_2++;
                }
                break;
            case 4:
                if (bed.GetComponent<GoToSleep>().done == false)
                {
                    objective_text.GetComponent<Text>().text = "You're feeling sleepy after a long day.";
                    bed.GetComponent<BoxCollider>().enabled = true;
                }
                else
                {
                    objective_text.GetComponent<Text>().text = string.Empty;
                    bed.GetComponent<BoxCollider>().enabled = false;
                    // The bed's done flag was cleared by the first day's case 5, which is why this
                    // step waits for a new sleep.
                    bed.GetComponent<GoToSleep>().done = true;
                    bed.GetComponent<GoToSleep>().slept = false;
                    count_2++;
                }
                break;
            case 5:
                // This case also lasts a single frame. The five objects cleared below are the ones
                // this day's steps set to done.
                EventManager.TriggerEvent("makeNight");

                friends_desk.GetComponent<TalkToFriends>().done = false;
                lunch_table.GetComponent<LunchTable>().done = false;
                shade.GetComponent<RestInShade>().done = false;
                sink.GetComponent<WashHands>().done = false;
                bed.GetComponent<GoToSleep>().done = false;

                count_2++;
                break;
            case 6:
                // This is the same wake-up gate as on the first day, with count_2 ending at 7 and
                // count_3 starting at 0.
                if (energy_bar.GetComponent<Slider>().value < 10)
                {
                    Debug.Log("out of energy");

                    wake_up.GetComponent<BoxCollider>().enabled = true;
                    dialogue.text = "Go back to bed to wake up.";

                    if (wake_up.GetComponent<WakeUp>().done == true)
                    {
                        wake_up.GetComponent<BoxCollider>().enabled = false;
                        objective_text.GetComponent<Text>().text = string.Empty;
                        dialogue.text = string.Empty;
                        wake_up.GetComponent<WakeUp>().done = false;
                        count_2++;
                        count_3++;
                    }
                }
                break;
        }
        // Third day: coat closet, teacher, playground, TV room and bed.
        switch (count_3)
        {
            case 0:
                // The coat closet's done flag was set on the first day and cleared by that day's
                // case 5, so this step waits for a new interaction.
                if (coat_closet.GetComponent<DressWarm>().done == false)
                {
                    objective_text.GetComponent<Text>().text = "Stop by the coat closet by the front door.";
                    coat_closet.GetComponent<BoxCollider>().enabled = true;
                }
                else
                {
                    objective_text.GetComponent<Text>().text = string.Empty;
                    coat_closet.GetComponent<BoxCollider>().enabled = false;
                    coat_closet.GetComponent<DressWarm>().done = true;
                    coat_closet.GetComponent<DressWarm>().dressed = false;
                    count_3++;
                }
                break;
            case 1:
                if (teachers_desk.GetComponent<TalkToTeacher>().done == false)
                {
                    objective_text.GetComponent<Text>().text = "You need to take your medicine. Get it from your teacher.";
                    teachers_desk.GetComponent<BoxCollider>().enabled = true;
                }
                else
                {
                    objective_text.GetComponent<Text>().text = string.Empty;
                    teachers_desk.GetComponent<BoxCollider>().enabled = false;
                    teachers_desk.GetComponent<TalkToTeacher>().done = true;
                    // meds is reset because the teacher's desk is also the fifth day's first step.
                    teachers_desk.GetComponent<TalkToTeacher>().meds = false;
                    count_3++;
                }
                break;
            case 2:
                // The playground step here relies on the first day's case 5 having cleared
                // Exercise.done.
                if (playground.GetComponent<Exercise>().done == false)
                {
                    objective_text.GetComponent<Text>().text = "Play on the playground with your friends.";
                    playground.GetComponent<BoxCollider>().enabled = true;
                }
                else
                {
                    objective_text.GetComponent<Text>().text = string.Empty;
                    playground.GetComponent<BoxCollider>().enabled = false;
                    playground.GetComponent<Exercise>().done = true;
                    playground.GetComponent<Exercise>().played = false;
                    count_3++;
                }
                break;
            case 3:
                if (living_room.GetComponent<WatchMovie>().done == false)
                {
                    objective_text.GetComponent<Text>().text = "You are feeling tired. Go hang out in the TV room with family.";
                    living_room.GetComponent<BoxCollider>().enabled = true;
                }
                else
                {
                    objective_text.GetComponent<Text>().text = string.Empty;
                    living_room.GetComponent<BoxCollider>().enabled = false;
                    living_room.GetComponent<WatchMovie>().done = true;
                    // watched is reset since the TV room is the fifth day's step 3.
                    living_room.GetComponent<WatchMovie>().watched = false;
                    count_3++;
                }
                break;
            case 4:
                if (bed.GetComponent<GoToSleep>().done == false)
                {
                    objective_text.GetComponent<Text>().text = "You're feeling sleepy after a long day.";
                    bed.GetComponent<BoxCollider>().enabled = true;
                }
                else
                {
                    objective_text.GetComponent<Text>().text = string.Empty;
                    bed.GetComponent<BoxCollider>().enabled = false;
                    bed.GetComponent<GoToSleep>().done = true;
                    bed.GetComponent<GoToSleep>().slept = false;
                    count_3++;
                }
                break;
            case 5:
                // Clears this day's done flags. The teacher's desk, TV room and bed are needed
                // again on later days.
                EventManager.TriggerEvent("makeNight");

                coat_closet.GetComponent<DressWarm>().done = false;
                teachers_desk.GetComponent<TalkToTeacher>().done = false;
                playground.GetComponent<Exercise>().done = false;
                living_room.GetComponent<WatchMovie>().done = false;
                bed.GetComponent<GoToSleep>().done = false;

                count_3++;
                break;
            case 6:
                if (energy_bar.GetComponent<Slider>().value < 10)
                {
                    Debug.Log("out of energy");

                    wake_up.GetComponent<BoxCollider>().enabled = true;
                    dialogue.text = "Go back to bed to wake up.";

                    // Waking here hands control to the fourth day by setting count_4 to 0, while
                    // count_3 becomes 7.
                    if (wake_up.GetComponent<WakeUp>().done == true)
                    {
                        wake_up.GetComponent<BoxCollider>().enabled = false;
                        objective_text.GetComponent<Text>().text = string.Empty;
                        dialogue.text = string.Empty;
                        wake_up.GetComponent<WakeUp>().done = false;
                        count_3++;
                        count_4++;
                    }
                }
                break;
        }
        // The fourth day repeats the first day's opening, raising makeSick each frame while the
        // lunch step is pending, then goes through friends, fountain, sink and bed.
        switch (count_4)
        {
            case 0:
                EventManager.TriggerEvent("makeSick");

                if (kitchen_counter.GetComponent<PackLunch>().done == false)
                {
                    objective_text.GetComponent<Text>().text = "Pack your lunch for the day in the kitchen.";
                    // While this step waits, makeSick keeps firing each frame. The EnergyBars
                    // night handler raises makeHealthy when night falls.
                    kitchen_counter.GetComponent<BoxCollider>().enabled = true;
                }
                else
                {
                    objective_text.GetComponent<Text>().text = string.Empty;
                    kitchen_counter.GetComponent<BoxCollider>().enabled = false;
                    kitchen_counter.GetComponent<PackLunch>().done = true;
                    count_4++;
                }
                break;
            case 1:
                if (friends_desk.GetComponent<TalkToFriends>().done == false)
                {
                    objective_text.GetComponent<Text>().text = "Your friends want to hang out in the classroom.";
                    friends_desk.GetComponent<BoxCollider>().enabled = true;
                }
                else
                {
                    objective_text.GetComponent<Text>().text = string.Empty;
                    friends_desk.GetComponent<BoxCollider>().enabled = false;
                    friends_desk.GetComponent<TalkToFriends>().done = true;
                    friends_desk.GetComponent<TalkToFriends>().conversed = false;
                    count_4++;
                }
                break;
            case 2:
                // The water fountain's done flag was cleared in the first day's case 5, so a new
                // drink is needed.
                if (water_fountain.GetComponent<DrinkWater>().done == false)
                {
                    objective_text.GetComponent<Text>().text = "You're feeling thirsty.";
                    water_fountain.GetComponent<BoxCollider>().enabled = true;
                }
                else
                {
                    objective_text.GetComponent<Text>().text = string.Empty;
                    water_fountain.GetComponent<BoxCollider>().enabled = false;
                    water_fountain.GetComponent<DrinkWater>().done = true;
                    water_fountain.GetComponent<DrinkWater>().drank = false;
                    count_4++;
                }
                break;
            case 3:
                if (sink.GetComponent<WashHands>().done == false)
                {
                    objective_text.GetComponent<Text>().text = "Your hands have germs on them. Find a sink.";
                    sink.GetComponent<BoxCollider>().enabled = true;
                }
                else
                {
                    objective_text.GetComponent<Text>().text = string.Empty;
                    sink.GetComponent<BoxCollider>().enabled = false;
                    sink.GetComponent<WashHands>().done = true;
                    sink.GetComponent<WashHands>().washed = false;
                    count_4++;
                }
                break;
            case 4:
                if (bed.GetComponent<GoToSleep>().done == false)
                {
                    objective_text.GetComponent<Text>().text = "You're feeling sleepy after a long day.";
                    bed.GetComponent<BoxCollider>().enabled = true;
                }
                else
                {
                    objective_text.GetComponent<Text>().text = string.Empty;
                    bed.GetComponent<BoxCollider>().enabled = false;
                    bed.GetComponent<GoToSleep>().done = true;
                    bed.GetComponent<GoToSleep>().slept = false;
                    count_4++;
                }
                break;
            case 5:
                // This case lasts one frame. Of these objects, only the bed is used again, as the
                // fifth day's step 4.
                EventManager.TriggerEvent("makeNight");

                kitchen_counter.GetComponent<PackLunch>().done = false;
                friends_desk.GetComponent<TalkToFriends>().done = false;
                water_fountain.GetComponent<DrinkWater>().done = false;
                sink.GetComponent<WashHands>().done = false;
                bed.GetComponent<GoToSleep>().done = false;

                count_4++;
                break;
            case 6:
                if (energy_bar.GetComponent<Slider>().value < 10)
                {
                    Debug.Log("out of energy");

                    wake_up.GetComponent<BoxCollider>().enabled = true;
                    dialogue.text = "Go back to bed to wake up.";

                    // Waking starts the fifth day: count_4 becomes 7 and count_5 goes from -1 to
                    // 0.
                    if (wake_up.GetComponent<WakeUp>().done == true)
                    {
                        wake_up.GetComponent<BoxCollider>().enabled = false;
                        objective_text.GetComponent<Text>().text = string.Empty;
                        dialogue.text = string.Empty;
                        wake_up.GetComponent<WakeUp>().done = false;
                        count_4++;
                        count_5++;
                    }
                }
                break;
        }
        // Final day: teacher, lunch table, shade, TV room and bed, then night and one last waking.
        switch (count_5)
        {
            case 0:
                // This step waits on the TalkToTeacher done flag cleared by the third day's case
                // 5.
                if (teachers_desk.GetComponent<TalkToTeacher>().done == false)
                {
                    objective_text.GetComponent<Text>().text = "You need to take your medicine. Get it from your teacher.";
                    teachers_desk.GetComponent<BoxCollider>().enabled = true;
                }
                else
                {
                    objective_text.GetComponent<Text>().text = string.Empty;
                    teachers_desk.GetComponent<BoxCollider>().enabled = false;
                    teachers_desk.GetComponent<TalkToTeacher>().done = true;
                    teachers_desk.GetComponent<TalkToTeacher>().meds = false;
                    count_5++;
                }
                break;
            case 1:
                // This step relies on the second day's case 5 having cleared LunchTable.done.
                if (lunch_table.GetComponent<LunchTable>().done == false)
                {
                    objective_text.GetComponent<Text>().text = "Head to the cafeteria for some lunch.";
                    lunch_table.GetComponent<BoxCollider>().enabled = true;
                }
                else
                {
                    objective_text.GetComponent<Text>().text = string.Empty;
                    lunch_table.GetComponent<BoxCollider>().enabled = false;
                    lunch_table.GetComponent<LunchTable>().done = true;
                    count_5++;
                }
                break;
            case 2:
                if (shade.GetComponent<RestInShade>().done == false)
                {
                    objective_text.GetComponent<Text>().text = "Your friends are playing but you are worn out. Go to the shaded area on the playground.";
                    shade.GetComponent<BoxCollider>().enabled = true;
                }
                else
                {
                    objective_text.GetComponent<Text>().text = string.Empty;
                    shade.GetComponent<BoxCollider>().enabled = false;
                    shade.GetComponent<RestInShade>().done = true;
                    shade.GetComponent<RestInShade>().rested = false;
                    count_5++;
                }
                break;
            case 3:
                // The TV room was last completed on the third day, and its flag was cleared there
                // at night.
                if (living_room.GetComponent<WatchMovie>().done == false)
                {
                    objective_text.GetComponent<Text>().text = "You are feeling tired. Go hang out in the TV room with family.";
                    living_room.GetComponent<BoxCollider>().enabled = true;
                }
                else
                {
                    objective_text.GetComponent<Text>().text = string.Empty;
                    living_room.GetComponent<BoxCollider>().enabled = false;
                    living_room.GetComponent<WatchMovie>().done = true;
                    living_room.GetComponent<WatchMovie>().watched = false;
                    count_5++;
                }
                break;
            case 4:
                if (bed.GetComponent<GoToSleep>().done == false)
                {
                    objective_text.GetComponent<Text>().text = "You're feeling sleepy after a long day.";
                    bed.GetComponent<BoxCollider>().enabled = true;
                }
                else
                {
                    objective_text.GetComponent<Text>().text = string.Empty;
                    bed.GetComponent<BoxCollider>().enabled = false;
                    bed.GetComponent<GoToSleep>().done = true;
                    bed.GetComponent<GoToSleep>().slept = false;
                    count_5++;
                }
                break;
            case 5:
                // The last night begins here, and count_5 then moves to 6 for the final wake-up
                // gate.
                EventManager.TriggerEvent("makeNight");

                teachers_desk.GetComponent<TalkToTeacher>().done = false;
                lunch_table.GetComponent<LunchTable>().done = false;
                shade.GetComponent<RestInShade>().done = false;
                living_room.GetComponent<WatchMovie>().done = false;
                bed.GetComponent<GoToSleep>().done = false;
                
                count_5++;
                break;
            case 6:
                if (energy_bar.GetComponent<Slider>().value < 10)
                {
                    // This uses the same low-energy test as every night. The test is below 10, not
                    // at or below, so energy of exactly 10 keeps waiting.
                    Debug.Log("out of energy");

                    wake_up.GetComponent<BoxCollider>().enabled = true;
                    dialogue.text = "Go back to bed to wake up.";

                    // Only count_5 advances on waking, to 7. After this no switch matches any
                    // case, and Update does nothing further each frame.
                    if (wake_up.GetComponent<WakeUp>().done == true)
                    {
                        wake_up.GetComponent<BoxCollider>().enabled = false;
                        objective_text.GetComponent<Text>().text = string.Empty;
                        dialogue.text = string.Empty;
                        wake_up.GetComponent<WakeUp>().done = false;
                        count_5++;
                    }
                }
                break;
        }
    }
}
