namespace com.elroria.warlands.locationViewEffects.model

{
    public enum WeatherEffect

    {

        None,


        Sun,


        Rain,

    }

}
