using Logic;
