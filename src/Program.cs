using System;
using System.Threading.Tasks;
using Telegram.Bot;
using Telegram.Bot.Types;


namespace AntiLink
{
    class Program
    {
        static void Main(string[] args)
        {
            var bot = new TelegramBotClient("YOUR_BOT_TOKEN");

            int offset = 0;
            try
            {

                Update msg = null;
                while (true)
                {

                    // Task.Run wraps the call, so res.Result holds the updates.
                    var res = Task.Run(async () => bot.GetUpdatesAsync(offset)).Result;

                    foreach (var item in res.Result)
                    {
                        switch (item.Type)
                        {
                            case Telegram.Bot.Types.Enums.UpdateType.Message:
                                msg = item;
                                bot.SendTextMessageAsync(msg.Message.Chat.Id, "Hi");
                                break;
                        }

                        // Telegram confirms every update below the offset, so passing the last Id
                        // + 1 stops it from being delivered again. Without this, each poll would
                        // return the same messages.
                        offset = item.Id + 1;


                    }



                }
            }
            catch (Exception)
            {


            }
        }
    }
}
